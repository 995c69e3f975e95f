/*
 * Implements INtpCallback as an AndroidJavaProxy for the Java interface named at construction; the
 * constructor is private, so outside code can obtain instances only through the static factory.
 */
using System;
using UnityEngine;
using sdk.bridge.interf;

namespace sdk.bridge.imp.android
{
    public class NtpAndroidCallbackImp : AndroidJavaProxy, INtpCallback
    {
        private Action _action;

        private NtpAndroidCallbackImp(string javaInterface) : base(javaInterface)
        {
        }

        public static NtpAndroidCallbackImp Create(Action action, string javaInterface)
        {
            return null;
        }

        public void OnNtpGet()
        {
        }
    }
}

/*
 * Declares a static factory whose result is typed as IBridge.
 */
using sdk.bridge.interf;
using UnityEngine;

namespace sdk.bridge.proxy
{
    public class IosClass
    {
        public static IBridge Create()
        {
            return null;
        }
    }
}

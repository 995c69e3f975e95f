using sdk.bridge.interf;
using sdk.bridge.proxy.xxl.eliminate.pb;
using UnityEngine;
using UnityEngine.Scripting;

namespace sdk.bridge.proxy
{
    public class IosClass
    {
        /// <summary>
        /// Always returns null, so callers must handle having no bridge.
        /// </summary>
        public static IBridge Create()
        {
            return null;
        }
    }
}

/*
 * Declares three void operations for an implementer; only showTest takes an argument.
 */
using UnityEngine;
namespace SDK.Common
{
    interface SDKClient
    {
        void startSDK();
        void exitApp();
        void showTest(string str);
    }
}

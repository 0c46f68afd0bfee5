/*
 * Declares three void, parameterless callbacks that an implementing class must supply.
 */
using UnityEngine;
namespace SDK.Common
{
    interface ISDKListener
    {
        void OnFinishedListener();
        void OnFinishedExcuteListener();
        void OnErrorListener();
    }
}

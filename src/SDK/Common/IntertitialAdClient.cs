/*
 * Declares an ad-client contract whose calls take one string; only the two loadAndShow variants
 * return a bool.
 */
using UnityEngine;
namespace SDK.Common
{
    interface IntertitialAdClient
    {
        void setAdListener();
        bool loadAndShow(string param);
        bool loadAndShowWithoutActivity(string param);
        void loadAd(string param);
        void loadAdWithoutActivity(string param);
        void showAd(string param);
        void showTest(string str);
    }
}

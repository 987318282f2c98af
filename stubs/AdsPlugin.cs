// Stand-in for the ads plugin, an ad service: every method writes its own name as one line
// ("ad: Show_Admob_Interstitial") and shows nothing.
using System;
using System.Runtime.CompilerServices;

namespace Ads_Plugin_By_Ixrotor
{
    public static class Plugins_Initilization
    {
        static void Write([CallerMemberName] string method = "") => Console.WriteLine("ad: " + method);

        public static void Show_Admob_Interstitial() => Write();
        public static void Show_Unity_Interstital() => Write();
        public static void Show_AdmobBanner_TopLeftandRight_SmallSize() => Write();
        public static void Remove_AdmobBanner_TopLeftandRight_SmallSize() => Write();
        public static void Show_AdmobBanner_TopLeftandRight_MediumSize() => Write();
        public static void Remove_AdmobBanner_TopLeftandRight_MediumSize() => Write();
        public static void Show_AdmobBanner_TopLeft_SmallSize() => Write();
        public static void Remove_AdmobBanner_TopLeft_SmallSize() => Write();
        public static void Show_AdmobBanner_BottomLeft_MediumSize() => Write();
        public static void Remove_AdmobBanner_BottomLeft_MediumSize() => Write();
    }
}

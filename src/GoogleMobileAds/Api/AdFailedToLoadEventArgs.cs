/*
 * Event arguments that carry one settable text message to their handlers.
 */
namespace GoogleMobileAds.Api {
    using System;
    using GoogleMobileAds.Api;

    public class AdFailedToLoadEventArgs : EventArgs {
        public AdFailedToLoadEventArgs() {}
        public string Message { get; set; }
    }
}

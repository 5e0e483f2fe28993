/*
 * Event data for a failed ad load, carrying the failure text in Message.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {
        }

        public String Message { get; set; }
    }
}

/*
 * Die Lizenzdaten, wie License.ReadLicenseFile sie aus der entschlüsselten Lizenzdatei
 * deserialisiert: lizenzierte Kanäle, FTP-Hosts, Amazon-Händler und das Ablaufdatum.
 */
using System;

namespace WelviTix.License
{
    [Serializable]
    public class WelviTixLicense
    {
        public WelviTixLicenseChannel[] Channel;
        public WelviTixLicenseHost[] Host;
        public WelviTixLicenseMerchant[] Merchant;
        public DateTime ValidUntil;
    }

    [Serializable]
    public class WelviTixLicenseChannel
    {
        public string ChannelType;
        public string Description;
    }

    [Serializable]
    public class WelviTixLicenseHost
    {
        public string FQDN;
        public string Description;
    }

    [Serializable]
    public class WelviTixLicenseMerchant
    {
        public string Token;
        public string Description;
    }
}

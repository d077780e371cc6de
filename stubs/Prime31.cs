// Stand-in for Prime31's Etcetera plugin for Android, which cannot be had here: the e-mail composer
// is printed, not opened, and the last one is kept for a caller to read.
using System;

namespace Prime31
{
    public static class EtceteraAndroid
    {
        public static string composedEmail;

        public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
        {
            composedEmail = toAddress + ": " + subject;
            Console.WriteLine("e-mail composer: " + composedEmail);
        }
    }
}

// Stand-in for the vendor imaging SDK Accusoft.ImagXpressSdk: the ImagXpress session object and
// its runtime licensing. The unlock call receives no key and gates nothing.
using System;

namespace Accusoft.ImagXpressSdk
{
    public class ImagXpress : IDisposable
    {
        private readonly Licensing licensing = new Licensing();

        public Licensing Licensing
        {
            get { return licensing; }
        }

        public void Dispose()
        {
        }
    }

    public class Licensing
    {
        /// <summary>Accepts the four runtime codes; nothing depends on them.</summary>
        public void UnlockRuntime(int key1, int key2, int key3, int key4)
        {
        }
    }
}

/*
 * Turns a self-test bit mask into status strings, one property per bit, where a set bit reads OK
 * and a clear bit reads ERROR or MISSING.
 */
namespace dPanel.ViewModel.Status
{
    public class SdCardStatusPresenter
    {
        /// <summary>
        /// Bit flags within the status word; any other bits are ignored.
        /// </summary>
        private const int SELFTEST_SDCARD   = 0x01;
        private const int SELFTEST_INTRAM   = 0x02;
        private const int SELFTEST_SERRAM0  = 0x04;
        private const int SELFTEST_SERRAM1  = 0x08;

        private readonly uint _sdCardStatus;

        public SdCardStatusPresenter(uint sdCardStatus)
        {
            _sdCardStatus = sdCardStatus;
        }

        #region Card status/info

        public string CardStatus
        {
            get { return (_sdCardStatus & SELFTEST_SDCARD) == 0 ? "ERROR" : "OK"; }
        }

        public string InternalRamStatus
        {
            get { return (_sdCardStatus & SELFTEST_INTRAM) == 0 ? "ERROR" : "OK"; }
        }

        /// <summary>
        /// Bits 0 and 1 feed the properties named 1 and 2; for example 0x05 gives card OK, internal
        /// RAM ERROR, serial RAM 1 OK and serial RAM 2 MISSING.
        /// </summary>
        public string SerialRam1Status
        {
            get { return (_sdCardStatus & SELFTEST_SERRAM0) == 0 ? "MISSING" : "OK"; }
        }

        public string SerialRam2Status
        {
            get { return (_sdCardStatus & SELFTEST_SERRAM1) == 0 ? "MISSING" : "OK"; }
        }

        #endregion
    }
}

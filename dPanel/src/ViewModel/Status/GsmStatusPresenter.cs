/*
 * Turns a GSM status message into display strings, showing "-" for any field the message does not
 * mark as specified.
 */
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.Status
{
    public class GsmStatusPresenter
    {
        private readonly RDGSMStat _rdgsmStat;

        public GsmStatusPresenter(RDGSMStat rdgsmStat)
        {
            _rdgsmStat = rdgsmStat;
        }

        public string SignalStrengthPercentage
        {
            get {
                // The csq value is shown as received with a percent sign appended, so 20 becomes
                // "20%"; no scaling is done here.
                return _rdgsmStat.csqSpecified ? _rdgsmStat.csq + "%" : "-";
            }
        }

        public string RegistrationStatus
        {
            get { return _rdgsmStat.cregSpecified ? _rdgsmStat.creg : "-"; }
        }

        public string Operator
        {
            get { return _rdgsmStat.copsSpecified ? _rdgsmStat.cops : "-"; }
        }

    }
}

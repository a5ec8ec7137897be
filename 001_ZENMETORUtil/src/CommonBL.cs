/*
 * Marks reservations still in state '0' as state '9' once their reservation date plus a configured
 * number of minutes has passed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class CommonBL
    {
        public static void ClearExpReservation()
        {
            var M_Al = new ArrayList();
            // When filed15 is empty, @minute becomes null, so dateadd yields null and no row
            // matches.
            M_Al.Add("DECLARE @minute decimal(5) " + Environment.NewLine +
                     "select @minute = CASE WHEN len(filed15) = 0 THEN null ELSE filed15 END from bas_d where BASH_CODE = 'CF' AND BASD_CODE =  110 " + Environment.NewLine +
                     "update reservation set state = '9' where state = '0' and dateadd(mi, @minute, reservation_date) <= getdate() ");
            clsDBProcess.DBExec(M_Al);
        }
    }
}

/*
 * Checks that each custom field defined in ZZCDF is drawn as the control for its type code (D
 * date, L checkbox, N number, C text), with its label and in the place its ordinal gives it among
 * the screen's fields.
 */
using Xunit;

namespace UID02154B.Tests
{
    public class CustomFieldTests
    {
        [Fact]
        public void EachCustomFieldGetsTheControlOfItsTypeInItsPlace()
        {
            Screen screen = new Screen();
            screen.Exec("INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_TP_CODE, CDF_NAME01, LABEL_ID, ORDINAL) VALUES"
                + " ('UID02154B', 'VALID_TO', 'D', 'Valid to', '', 116000), ('UID02154B', 'AUDITED', 'L', 'Audited', 'lbl_AUDITED', 103500),"
                + " ('UID02154B', 'LIMIT', 'N', 'Limit', '', 117000), ('UID02154B', 'NOTE', 'C', 'Note', '', 101000)");
            // AUDITED's LABEL_ID points at this caption, so its label should read 'Audited by IT'
            // rather than its CDF_NAME01 'Audited'.
            screen.Exec("INSERT INTO ZZCAPTION VALUES ('UID02154B', 'lbl_AUDITED', 'Audited by IT')");

            string page = screen.Post("");

            Assert.Contains(">Valid to</label></th><td><input type=\"date\" name=\"Txt_CDF_VALID_TO\"", page);
            Assert.Contains(">Audited by IT</label></th><td><input type=\"checkbox\" name=\"Txt_CDF_AUDITED\"", page);
            Assert.Contains(">Limit</label></th><td><input type=\"number\" step=\"any\" name=\"Txt_CDF_LIMIT\"", page);
            Assert.Contains(">Note</label></th><td><input type=\"text\" name=\"Txt_CDF_NOTE\"", page);
            // The ordinals are expected to set the order: NOTE (101000) before LOGON_ID, AUDITED
            // (103500) between VARIABLE_COLUMN and UID_CODE, and VALID_TO (116000) after
            // ACCESS_RT_CODE06.
            Assert.True(page.IndexOf("Txt_CDF_NOTE") < page.IndexOf("Txt_ZNRIGHTM_LOGON_ID"));
            Assert.True(page.IndexOf("Txt_VARIABLE_VARIABLE_COLUMN") < page.IndexOf("Txt_CDF_AUDITED"));
            Assert.True(page.IndexOf("Txt_CDF_AUDITED") < page.IndexOf("Txt_ZNRIGHTM_UID_CODE"));
            Assert.True(page.IndexOf("Txt_ZNRIGHTM_ACCESS_RT_CODE06") < page.IndexOf("Txt_CDF_VALID_TO"));
        }
    }
}

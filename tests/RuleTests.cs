/*
 * Pins down the rules behind the screen's jobs: volume arithmetic for each size unit, refusals on
 * add and update, browse limits, rights by live block, the any-column filter, the grid after
 * ACTIVETAB, and the placement of custom fields. Each test starts from a fresh database through
 * Screen. It checks both the rendered errors and the rows left in the table, so each refusal is
 * also shown to leave the table unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace UserPanel.Tests
{
    /// <summary>The rules, branches and refusals that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Posts a save of the given event with only the item, the two unit codes and INN_L=99. The
        /// other sizes are left out because every caller here expects a refusal.
        /// </summary>
        private static string Save(Screen s, string cEvent, string cItem, string cUOW, string cUOD)
        {
            return s.Post("ZZEventArgs=" + cEvent, "ZZEventStatus=VIEW", "ZZVIEW_STATUS_CODE=" + cEvent, "Txt_DIMTBLM_ITEM_NO=" + cItem,
                "Txt_DIMTBLM_UOW_CODE=" + cUOW, "Txt_DIMTBLM_UOD_CODE=" + cUOD, "Txt_DIMTBLM_INN_L=99");
        }

        /// <summary>
        /// For MM, a 1000 mm inner side is 1 m, giving 1 m³ and 35.3146667 ft³, and the 2000 mm
        /// carton gives 8 m³. For INCH, 1000 in³ = 0.016387064 m³ and 1000/1728 = 0.5787037 ft³.
        /// </summary>
        [Theory]
        [InlineData("MM", 1000, 1, 35.3146667, 8, 282.517333)]
        [InlineData("INCH", 10, 0.016387064, 0.5787037, 0.131096512, 4.6296296)]
        [InlineData("CM", 10, 0.001, 0.0353146667, 0.008, 0.282517333)]
        public void VolumesFollowTheSizeUnit(string cUOD, int nSize, double nInnCbm, double nInnCft, double nCtnCbm, double nCtnCft)
        {
            Screen s = new Screen();
            s.Add("A1001", cUOD, nSize);
            // The four volumes come back as one text joined by '|'. They are parsed with the
            // invariant culture, so the decimal point does not depend on the machine's culture.
            double[] nStored = s.Sql("SELECT INN_CBM || '|' || INN_CFT || '|' || CTN_CBM || '|' || CTN_CFT FROM DIMTBLM").Split('|')
                .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            // Assert.Equal with a precision rounds both values to that many decimals; the carton
            // CFT is checked to five places only.
            Assert.Equal(nInnCbm, nStored[0], 6);
            Assert.Equal(nInnCft, nStored[1], 6);
            Assert.Equal(nCtnCbm, nStored[2], 6);
            Assert.Equal(nCtnCft, nStored[3], 5);
        }

        /// <summary>
        /// Each case breaks one value. A blank item gives DataMiss, and an unknown item or unit
        /// code gives DataNotFd followed by the bad value.
        /// </summary>
        [Theory]
        [InlineData("", "KG", "CM", "ITEM_NO: DataMiss")]
        [InlineData("Z9999", "KG", "CM", "ITEM_NO: DataNotFd Z9999")]
        [InlineData("A1001", "XX", "CM", "UOW_CODE: DataNotFd XX")]
        [InlineData("A1001", "KG", "YY", "UOD_CODE: DataNotFd YY")]
        public void AddRefusesMissingOrUnknownValuesWritesNothingAndKeepsTheFormEditable(string cItem, string cUOW, string cUOD, string cError)
        {
            Screen s = new Screen();
            string cHtml = Save(s, "ADDNEW", cItem, cUOW, cUOD);
            // The same message can appear more than once, so the list is split and deduplicated
            // before comparing.
            Assert.Equal(cError, string.Join(",", Screen.Errors(cHtml).Split(',').Distinct()));
            Assert.Equal("0", s.Sql("SELECT count(*) FROM DIMTBLM"));
            Assert.Equal("ADDNEW", Screen.Field(cHtml, "ZZVIEW_STATUS_CODE"));
            // The typed item stays in its box, with its 18-character limit, so it can be corrected
            // and sent again.
            Assert.Contains("name=\"Txt_DIMTBLM_ITEM_NO\" value=\"" + cItem + "\" maxlength=\"18\" />", cHtml);
        }

        [Fact]
        public void AddRefusesAnItemThatIsThere()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            // A second add of A1001 with other units is refused, and the first row keeps KG|CM.
            Assert.Equal("ITEM_NO: DataExist A1001", Screen.Errors(Save(s, "ADDNEW", "A1001", "LB", "MM")));
            Assert.Equal("KG|CM", s.Sql("SELECT group_concat(UOW_CODE || '|' || UOD_CODE) FROM DIMTBLM"));
        }

        [Fact]
        public void RefusedUpdateWritesNothing()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            string cHtml = Save(s, "UPDATE", "A1001", "XX", "MM");
            Assert.Equal("UOW_CODE: DataNotFd XX", Screen.Errors(cHtml));
            Assert.Equal("UPDATE", Screen.Field(cHtml, "ZZVIEW_STATUS_CODE"));
            // The trailing empty field is ZCHG_USER, which is still blank because no update went
            // through.
            Assert.Equal("KG|CM|10|", s.Sql("SELECT UOW_CODE || '|' || UOD_CODE || '|' || INN_L || '|' || ZCHG_USER FROM DIMTBLM"));
        }

        [Fact]
        public void BrowsingPastTheEndsOrOnNoDataSaysSo()
        {
            Screen s = new Screen();
            // Always posts A1001 as the current item, whether or not that row exists.
            Func<string, string> go = cCode => Screen.Errors(s.Post("ZZEventArgs=RETRIEVE;" + cCode, "ZZEventStatus=VIEW", "Txt_DIMTBLM_ITEM_NO=A1001"));
            // On an empty table, FIRST and LAST both answer DataBlank, with the code repeated in
            // the message.
            Assert.Equal("ITEM_NO: DataBlank DataBlank", go("FIRST"));
            Assert.Equal("ITEM_NO: DataBlank DataBlank", go("LAST"));
            s.Add("A1001", "CM", 10);
            // With a single row, NEXT runs past the end and PREV runs past the start.
            Assert.Equal("ITEM_NO: DataEOF DataEOF", go("NEXT"));
            Assert.Equal("ITEM_NO: DataBOF DataBOF", go("PREV"));
            Assert.Equal("", go("FIRST"));
        }

        /// <summary>
        /// Even a plain FIRST is refused when the live block is empty.
        /// </summary>
        [Theory]
        [InlineData("GUEST", "ADDNEW", "UID02201B: NotAddnewRight")]
        [InlineData("GUEST", "UPDATE", "UID02201B: NotUpdateRight")]
        [InlineData("GUEST", "DELETE", "UID02201B: NotDeleteRight")]
        [InlineData("", "RETRIEVE;FIRST", "UID02201B: NotAccessRight")]
        public void AUserWithoutTheRightIsRefusedAndNothingChanges(string cLiveBlock, string cEvent, string cError)
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            // Uses Request instead of Post because Post fixes the live block to DEMO, so
            // IsPostBack=Y is added by hand.
            string cHtml = s.Request("ZZLiveBlock=" + cLiveBlock, "IsPostBack=Y", "ZZEventArgs=" + cEvent, "ZZEventStatus=VIEW",
                "Txt_DIMTBLM_ITEM_NO=A1001", "Txt_DIMTBLM_UOW_CODE=KG", "Txt_DIMTBLM_UOD_CODE=MM", "Txt_DIMTBLM_INN_L=5");
            Assert.Equal(cError, Screen.Errors(cHtml));
            // The row still holds CM and 10, not the posted MM and 5.
            Assert.Equal("A1001|CM|10", s.Sql("SELECT group_concat(ITEM_NO || '|' || UOD_CODE || '|' || INN_L) FROM DIMTBLM"));
        }

        [Fact]
        public void AnyColumnFilterMatchesAnyOfItsColumnsAndAllOtherFilters()
        {
            Screen s = new Screen();
            s.Add("A1001", "MM", 10);
            s.Add("B2001", "CM", 10);
            s.Add("C3001", "CM", 10);
            // C3001 gets weight unit LB so the extra UOW filter can tell it apart.
            s.Sql("UPDATE DIMTBLM SET UOW_CODE = 'LB' WHERE ITEM_NO = 'C3001'");
            Func<string[], string> items = cRows => string.Join(",", cRows.Select(r => r.Split(' ')[0]));
            // The any-column list ITEM_NO;UOD_CODE matches C in B2001's CM and in C3001, but in
            // neither column of A1001, whose unit is MM.
            Assert.Equal("B2001,C3001", items(s.Search("DIMTBLM.ITEM_NO;DIMTBLM.UOD_CODE", "C")));
            // A further filter must hold as well. K keeps the KG rows and drops C3001.
            Assert.Equal("B2001", items(s.Search("DIMTBLM.ITEM_NO;DIMTBLM.UOD_CODE", "C", "DIMTBLM.UOW_CODE", "K")));
            // An any-column list with empty text adds no restriction, so only the K filter
            // applies. K matching KG shows that values match on part of the text.
            Assert.Equal("A1001,B2001", items(s.Search(";DIMTBLM.ITEM_NO;DIMTBLM.UOD_CODE", "", "DIMTBLM.UOW_CODE", "K")));
        }

        [Fact]
        public void ActiveTabAfterALookupWithoutColumnShowsTheWholeGrid()
        {
            Screen s = new Screen();
            foreach (string cItem in new[] { "A1001", "B2001", "C3001" }) s.Add(cItem, "CM", 10);
            // With an empty Txt_Quick_Field, the lookup moves to C3001 without filtering the grid.
            s.Post("ZZEventArgs=RETRIEVE;LOOKUP", "ZZEventStatus=VIEW", "Txt_Quick_Field=", "Txt_Quick_Lookup=C3");
            string cHtml = s.Post("ZZEventArgs=RETRIEVE;ACTIVETAB", "ZZEventStatus=VIEW");
            Assert.Equal("C3001", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal("C3", Screen.Field(cHtml, "Txt_Quick_Lookup"));
            Assert.Equal(new[] { "A1001", "B2001", "C3001" }, Screen.GridItems(cHtml));
            // A second ACTIVETAB still gives the whole grid.
            Assert.Equal(new[] { "A1001", "B2001", "C3001" }, Screen.GridItems(s.Post("ZZEventArgs=RETRIEVE;ACTIVETAB", "ZZEventStatus=VIEW")));
        }

        [Fact]
        public void CustomFieldsTakeTheControlOfTheirTypeAndTheirPlaceByOrdinal()
        {
            Screen s = new Screen();
            // Adds four custom fields of types L, N, D and C. The last value places each among the
            // screen's own fields, and the NOTE row names a label, lbl_ITEM_NAME02, to take its
            // caption from.
            s.Sql("INSERT INTO ZZCDF VALUES ('UID02201B', 'FLAG', 'L', 'Fragile', '', 1, 0, 'ADDNEW', 'Y', 110500),"
                + " ('UID02201B', 'LAYERS', 'N', 'Layers', '', 8, 0, 'ADDNEW', 'Y', 124500),"
                + " ('UID02201B', 'SINCE', 'D', 'Since', '', 10, 0, 'ADDNEW', 'Y', 101000),"
                + " ('UID02201B', 'NOTE', 'C', 'Note', 'lbl_ITEM_NAME02', 20, 0, 'ADDNEW', 'N', 103500)");
            string cHtml = s.Request("ZZLiveBlock=DEMO");
            Assert.Contains("<th>Fragile</th><td><input type=\"checkbox\" name=\"Txt_CDF_FLAG\"", cHtml);
            Assert.Contains("<th>Layers</th><td><input type=\"number\" step=\"any\" name=\"Txt_CDF_LAYERS\"", cHtml);
            Assert.Contains("<th>Since</th><td><input type=\"date\" name=\"Txt_CDF_SINCE\"", cHtml);
            // NOTE shows the caption of the label it names, with a star added.
            Assert.Contains("<th>供應商品名 *</th><td><input type=\"text\" name=\"Txt_CDF_NOTE\"", cHtml);
            string[] cOrder = { "Txt_CDF_SINCE", "Txt_DIMTBLM_ITEM_NO", "Txt_CDF_NOTE", "Txt_VARIABLE_ITEM_NAME02", "Txt_DIMTBLM_CTN_QTY",
                "Txt_CDF_FLAG", "Txt_DIMTBLM_INN_GW", "Txt_DIMTBLM_CTN_CFT", "Txt_CDF_LAYERS" };
            // Sorting the names by where each first appears in the page must leave the list
            // unchanged, so the page must follow cOrder. For example, SINCE, at 101000, comes
            // before the item number field.
            Assert.Equal(cOrder, cOrder.OrderBy(c => cHtml.IndexOf("name=\"" + c + "\"")).ToArray());
        }
    }
}

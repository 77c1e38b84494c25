/*
 * Drives the item-size screen end to end, with one test for each user job. Each test builds a
 * Screen, which resets the database and keeps one session cookie. It then seeds rows with Add or
 * raw SQL, sends requests or posts, and reads the answer back from the rendered HTML with
 * Screen.Field, Errors, GridItems and Pointer. Several tests chain posts on the same Screen, so a
 * later request sees the session state an earlier one left behind. Stored values are checked
 * directly in the database through Screen.Sql.
 */
using System;
using System.Linq;
using Xunit;

namespace UserPanel.Tests
{
    /// <summary>One test a job of the screen, through the page as ASP.NET serves it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Builds the grid keys the page emits. For example, B64("ITEM_NO=X07") is the value that
        /// row X07's PICKUP link carries, so tests can compare keys without hard-coding Base64
        /// text.
        /// </summary>
        private static string B64(string cText) { return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(cText)); }

        [Fact]
        public void OpenShowsCaptionedFormToolbarAndGridAndSecurityOnlyToItsHolder()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            // DEMO is the live block that Post also uses. GUEST later sees the same page with the
            // header caption but without the two captions asserted absent below.
            string cAdmin = s.Request("ZZLiveBlock=DEMO");
            Assert.Contains("<th>包裝標識</th>", cAdmin);
            Assert.Contains(">First</button>", cAdmin);
            Assert.Contains("name=\"Txt_Quick_Lookup\"", cAdmin);
            Assert.Equal(new[] { "A1001" }, Screen.GridItems(cAdmin));
            Assert.Contains("安控代號1", cAdmin);
            Assert.Contains("建立日期", cAdmin);
            // This is the same Screen, so the database and cookie are the same and only the live
            // block changes.
            string cGuest = s.Request("ZZLiveBlock=GUEST");
            Assert.Contains("<th>包裝標識</th>", cGuest);
            Assert.DoesNotContain("安控代號1", cGuest);
            Assert.DoesNotContain("建立日期", cGuest);
        }

        [Fact]
        public void OpenWithALinkedItemShowsThatItem()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            s.Add("B2001", "CM", 10);
            // A first request, without IsPostBack, that carries lnk_DIMTBLM_ITEM_NO opens on that
            // item even though A1001 sorts first. The name field is filled from B2001's item data.
            string cHtml = s.Request("ZZLiveBlock=DEMO", "ZZEventArgs=RETRIEVE", "lnk_DIMTBLM_ITEM_NO=B2001");
            Assert.Equal("B2001", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal("Coffee mug", Screen.Field(cHtml, "Txt_VARIABLE_ITEM_NAME01"));
            // On a post from the page the typed item stands.
            cHtml = s.Post("ZZEventArgs=RETRIEVE", "Txt_DIMTBLM_ITEM_NO=A1001", "lnk_DIMTBLM_ITEM_NO=B2001");
            Assert.Equal("A1001", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
        }

        [Fact]
        public void BrowseWalksTheRecordsInItemOrder()
        {
            Screen s = new Screen();
            // The rows are inserted out of order, so the FIRST and NEXT results prove that the
            // walk follows item number and not insertion order.
            foreach (string cItem in new[] { "B2001", "A1001", "C3001" }) s.Add(cItem, "CM", 10);
            // Posts one browse code with the typed item as the current position and returns the
            // item the answer shows. For example, go("NEXT", "A1001") moves from A1001 to B2001.
            Func<string, string, string> go = (cCode, cItem) => Screen.Field(s.Post("ZZEventArgs=RETRIEVE;" + cCode, "ZZEventStatus=VIEW",
                "Txt_DIMTBLM_ITEM_NO=" + cItem), "Txt_DIMTBLM_ITEM_NO");
            Assert.Equal("A1001", go("FIRST", ""));
            Assert.Equal("B2001", go("NEXT", "A1001"));
            Assert.Equal("C3001", go("NEXT", "B2001"));
            // LAST ignores the current item.
            Assert.Equal("C3001", go("LAST", "A1001"));
            Assert.Equal("A1001", go("PREV", "B2001"));
            // CANCEL does not keep the typed B2001; the answer shows A1001.
            Assert.Equal("A1001", go("CANCEL", "B2001"));
        }

        [Theory]
        [InlineData("ZZLOOKUP_ANY_COLUMN", "INCH", "B2001", new[] { "B2001" })]
        [InlineData("DIMTBLM.UOW_CODE", "KG", "A1001", new[] { "A1001", "B2001" })]
        [InlineData("", "C3", "C3001", new[] { "A1001", "B2001", "C3001" })]
        public void LookupShowsTheFirstMatchAndFiltersTheGrid(string cField, string cText, string cShown, string[] cGrid)
        {
            Screen s = new Screen();
            s.Add("A1001", "MM", 10);
            s.Add("B2001", "INCH", 10);
            s.Add("C3001", "CM", 10);
            // C3001 changes from the KG that Add gives every row to LB, so the KG lookup case
            // matches only A1001 and B2001.
            s.Sql("UPDATE DIMTBLM SET UOW_CODE = 'LB' WHERE ITEM_NO = 'C3001'");
            // There are three cases. The any-column key finds INCH only in B2001. A named column
            // filters the grid to its matches. An empty column jumps to the first match, C3001,
            // but leaves the grid unfiltered.
            string cHtml = s.Post("ZZEventArgs=RETRIEVE;LOOKUP", "ZZEventStatus=VIEW", "Txt_Quick_Field=" + cField, "Txt_Quick_Lookup=" + cText);
            Assert.Equal(cShown, Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal(cGrid, Screen.GridItems(cHtml));
            // The grid's pointer row must be the record shown in the form.
            Assert.Equal(cShown, Screen.Pointer(cHtml));
        }

        [Fact]
        public void PickingAGridRowShowsThatRecordAndTheGridPagesBy15()
        {
            Screen s = new Screen();
            // Sixteen rows go in by SQL, one more than a grid page holds. They have no sizes,
            // since only paging and picking are checked.
            s.Sql(string.Concat(Enumerable.Range(1, 16).Select(i => "INSERT INTO DIMTBLM (ITEM_NO, UOW_CODE, UOD_CODE) VALUES ('X" + i.ToString("00") + "', 'KG', 'CM');")));
            string cPage1 = s.Request("ZZLiveBlock=DEMO");
            Assert.Equal(15, Screen.GridItems(cPage1).Length);
            // Wxf_PAGE alone moves the grid, and the second page holds only the sixteenth row.
            string cPage2 = s.Post("Wxf_PAGE=2");
            Assert.Equal(new[] { "X16" }, Screen.GridItems(cPage2));
            // Reads the key from X07's PICKUP link on page 1. It must be the Base64 of
            // ITEM_NO=X07, which PICKUP then receives back in ZZEventOpts.
            string cKey = System.Text.RegularExpressions.Regex.Match(cPage1, "'RETRIEVE;PICKUP','VIEW','','([^']*)'\\)\">X07<").Groups[1].Value;
            Assert.Equal(B64("ITEM_NO=X07"), cKey);
            string cHtml = s.Post("ZZEventArgs=RETRIEVE;PICKUP", "ZZEventStatus=VIEW", "ZZEventOpts=" + cKey);
            Assert.Equal("X07", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal("X07", Screen.Pointer(cHtml));
        }

        [Fact]
        public void ActiveTabRestoresLookupColumnStageAndItem()
        {
            Screen s = new Screen();
            s.Add("A1001", "MM", 10);
            s.Add("B2001", "INCH", 10);
            s.Add("C3001", "MM", 10);
            // A lookup on size unit MM at stage S2 filters the grid to A1001 and C3001.
            s.Post("ZZEventArgs=RETRIEVE;LOOKUP", "ZZEventStatus=VIEW", "ZZEventStage=S2", "Txt_Quick_Field=DIMTBLM.UOD_CODE", "Txt_Quick_Lookup=MM");
            // NEXT from A1001 lands on B2001 even though B2001 is INCH, so browsing is not bound
            // by the lookup filter.
            s.Post("ZZEventArgs=RETRIEVE;NEXT", "ZZEventStatus=VIEW", "ZZEventStage=S2", "Txt_DIMTBLM_ITEM_NO=A1001");
            // ACTIVETAB sends no fields at all. Everything asserted below comes back from the
            // session state left by the two posts above.
            string cHtml = s.Post("ZZEventArgs=RETRIEVE;ACTIVETAB", "ZZEventStatus=VIEW");
            Assert.Equal("MM", Screen.Field(cHtml, "Txt_Quick_Lookup"));
            Assert.Equal("DIMTBLM.UOD_CODE", Screen.Field(cHtml, "Txt_Quick_Field"));
            Assert.Equal("S2", Screen.Field(cHtml, "ZZVIEW_STAGEU_CODE"));
            Assert.Equal("B2001", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal(new[] { "A1001", "C3001" }, Screen.GridItems(cHtml));
        }

        [Fact]
        public void NewAndFillGiveTheDefaultsAndTheItemsNames()
        {
            Screen s = new Screen();
            // DEFAULT in ADDNEW status opens a blank form whose unit lists preselect KG and CM.
            string cNew = s.Post("ZZEventArgs=DEFAULT", "ZZEventStatus=ADDNEW");
            Assert.Equal("ADDNEW", Screen.Field(cNew, "ZZVIEW_STATUS_CODE"));
            Assert.Contains("<option value=\"KG\" selected=\"selected\">KG</option><option value=\"LB\">LB</option>", cNew);
            Assert.Contains("<option value=\"CM\" selected=\"selected\">CM</option><option value=\"MM\">MM</option><option value=\"INCH\">INCH</option>", cNew);
            // Posting DEFAULT again with an item and a size unit fills the item's names, category
            // and unit from its data and keeps the chosen MM.
            string cFill = s.Post("ZZEventArgs=DEFAULT", "ZZEventStatus=ADDNEW", "ZZVIEW_STATUS_CODE=ADDNEW", "Txt_DIMTBLM_ITEM_NO=B2001", "Txt_DIMTBLM_UOD_CODE=MM");
            Assert.Equal("Coffee mug", Screen.Field(cFill, "Txt_VARIABLE_ITEM_NAME01"));
            Assert.Equal("Mug, ceramic, 350ml", Screen.Field(cFill, "Txt_VARIABLE_ITEM_NAME02"));
            Assert.Equal("KITCHEN", Screen.Field(cFill, "Txt_VARIABLE_CAT_CODE"));
            Assert.Equal("PCS", Screen.Field(cFill, "Txt_VARIABLE_UOM_CODE"));
            Assert.Contains("<option value=\"MM\" selected=\"selected\">", cFill);
        }

        [Fact]
        public void AddStoresTheRecordWithVolumesSecurityCodesAndAddUser()
        {
            Screen s = new Screen();
            // Add posts a 10 cm inner box and a 20 cm carton. The volumes are therefore 1000 cm³ =
            // 0.001 m³ and 8000 cm³ = 0.008 m³.
            string cHtml = s.Add("A1001", "CM", 10);
            Assert.Equal("", Screen.Errors(cHtml));
            Assert.Equal("VIEW", Screen.Field(cHtml, "ZZVIEW_STATUS_CODE"));
            Assert.Equal(new[] { "A1001" }, Screen.GridItems(cHtml));
            // The add user, the three security codes and the right are expected from ADMIN's user
            // row. (ZADD_DATE > '2000') yields 1 for any stamped date, so the test needs no fixed
            // clock.
            Assert.Equal("0.001|0.008|ADMIN|HQ|SALES|TW|50|1", s.Sql("SELECT INN_CBM || '|' || CTN_CBM || '|' || ZADD_USER || '|' || ZSECURITY_CODE1 || '|' "
                + "|| ZSECURITY_CODE2 || '|' || ZSECURITY_CODE3 || '|' || ZSECURITY_RIGHT || '|' || (ZADD_DATE > '2000') FROM DIMTBLM"));
            Assert.Contains("ADMIN</span>", cHtml);
            // A failure outside the rules (a volume too large for a decimal) is shown, and nothing is written.
            cHtml = s.Add("B2001", "CM", 1000000000000);
            Assert.StartsWith("UID02201B: OverflowException", Screen.Errors(cHtml));
            Assert.Equal("A1001", s.Sql("SELECT group_concat(ITEM_NO) FROM DIMTBLM"));
        }

        [Fact]
        public void UpdateRecomputesTheVolumesAndRecordsTheChange()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            // RETRIEVE with status UPDATE opens A1001 for editing. The save below then posts with
            // ZZVIEW_STATUS_CODE=UPDATE.
            string cEdit = s.Post("ZZEventArgs=RETRIEVE", "ZZEventStatus=UPDATE", "Txt_DIMTBLM_ITEM_NO=A1001");
            Assert.Equal("UPDATE", Screen.Field(cEdit, "ZZVIEW_STATUS_CODE"));
            string cHtml = s.Post("ZZEventArgs=UPDATE", "ZZEventStatus=VIEW", "ZZVIEW_STATUS_CODE=UPDATE", "Txt_DIMTBLM_ITEM_NO=A1001",
                "Txt_DIMTBLM_UOW_CODE=LB", "Txt_DIMTBLM_UOD_CODE=MM", "Txt_DIMTBLM_INN_L=100", "Txt_DIMTBLM_INN_W=200", "Txt_DIMTBLM_INN_H=300");
            Assert.Equal("", Screen.Errors(cHtml));
            // 100 × 200 × 300 mm = 6,000,000 mm³ = 0.006 m³, recomputed under the new MM unit and
            // shown in the form.
            Assert.Equal("0.006", Screen.Field(cHtml, "Txt_DIMTBLM_INN_CBM"));
            // ZCHG_USER and the change date are set by the update; after a plain Add, ZCHG_USER
            // reads back empty.
            Assert.Equal("LB|MM|0.006|ADMIN|1", s.Sql("SELECT UOW_CODE || '|' || UOD_CODE || '|' || INN_CBM || '|' || ZCHG_USER || '|' || (ZCHG_DATE > '2000') FROM DIMTBLM"));
        }

        [Fact]
        public void DeleteRemovesTheRecordAndShowsTheNext()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            s.Add("B2001", "CM", 10);
            // Deleting the first record moves the form to the record after it.
            string cHtml = s.Post("ZZEventArgs=DELETE", "ZZEventStatus=VIEW", "Txt_DIMTBLM_ITEM_NO=A1001");
            Assert.Equal("B2001", s.Sql("SELECT group_concat(ITEM_NO) FROM DIMTBLM"));
            Assert.Equal("B2001", Screen.Field(cHtml, "Txt_DIMTBLM_ITEM_NO"));
            Assert.Equal(new[] { "B2001" }, Screen.GridItems(cHtml));
        }

        [Fact]
        public void UserDefinedActionGivesTheEntityBackUnchanged()
        {
            Screen s = new Screen();
            s.Add("A1001", "CM", 10);
            // PRINT;LABEL is not a save. The posted MM and 7 are echoed in the form while the
            // stored row keeps CM and 10.
            string cHtml = s.Post("ZZEventArgs=PRINT;LABEL", "ZZEventStatus=VIEW", "Txt_DIMTBLM_ITEM_NO=A1001", "Txt_DIMTBLM_UOD_CODE=MM", "Txt_DIMTBLM_INN_L=7");
            Assert.Equal("", Screen.Errors(cHtml));
            Assert.Equal("VIEW", Screen.Field(cHtml, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("MM", Screen.Field(cHtml, "Txt_DIMTBLM_UOD_CODE"));
            Assert.Equal("7", Screen.Field(cHtml, "Txt_DIMTBLM_INN_L"));
            Assert.Equal("CM|10", s.Sql("SELECT UOD_CODE || '|' || INN_L FROM DIMTBLM"));
        }

        [Fact]
        public void SearchGivesTheFilteredRowsWithTheirKeys()
        {
            Screen s = new Screen();
            s.Add("A1001", "MM", 10);
            s.Add("B2001", "INCH", 10);
            s.Add("C3001", "MM", 10);
            // Each row comes back as the item and its Base64 key. B2001 is left out because its
            // size unit is INCH.
            Assert.Equal(new[] { "A1001 " + B64("ITEM_NO=A1001"), "C3001 " + B64("ITEM_NO=C3001") }, s.Search("DIMTBLM.UOD_CODE", "MM"));
            // A caller asking for more than ten rows gets them all.
            s.Sql(string.Concat(Enumerable.Range(1, 12).Select(i => "INSERT INTO DIMTBLM (ITEM_NO) VALUES ('X" + i.ToString("00") + "');")));
            // Twelve more rows bring the table to fifteen, which is above the top of ten that the
            // filtered Search overload passes.
            Assert.Equal(15, s.Search(20).Length);
        }
    }
}

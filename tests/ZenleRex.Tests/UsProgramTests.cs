/*
 * Drives the data loader, dialogs, wizard pages and calculators of namespace A against in-memory
 * returns made with new ZUB(false), asserting both on what the controls show and on what the
 * return holds afterwards. Tests whose pages read a shared static set TUB.RB before building the
 * page and reset it to null in a finally block, so a failed assert cannot leave it set for later
 * tests; HH.A and the handler added to TUB.P are undone the same way. Table builds one-row source
 * tables, while Find and Collect search whole control trees. Controls are driven by setting Text
 * and clicking buttons, and private fields are reached by reflection where a page exposes none.
 */
using System.Data;
using System.Windows.Forms;
using A;
using Xunit;

namespace ZenleRex.Tests
{
    /// <summary>Tests of the US-return program (003 namespace A) and its engine build (TUB, ZUB).</summary>
    public class UsProgramTests
    {
        /// <summary>
        /// Each name/value pair becomes a column typed by the value's runtime type and one cell of
        /// a single row, so ("x", 42, "y", 9.0) gives an int column and a double column. A null
        /// value throws on GetType, so this helper cannot build empty cells.
        /// </summary>
        private static DataTable Table(DataSet data, string name, params object[] columnsAndValues)
        {
            DataTable table = data.Tables.Add(name);
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                table.Columns.Add((string)columnsAndValues[i], columnsAndValues[i + 1].GetType());
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }
            table.Rows.Add(row);
            return table;
        }

        [Fact]
        public void ReturnDataLoaderFillsTheReturnAndWritesTheGap()
        {
            DataSet source = new DataSet();
            // 42 is stored as an int, and the asserts expect it both in target.Z and as 42.0 in
            // the same column.
            Table(source, PWB.B(104534), PWB.B(104551), 42);
            // The asserts expect the gap 10.5 − 9.0 = 1.5 to be written into a third column of
            // this table.
            Table(source, PWB.B(105784), PWB.B(105791), 10.5, PWB.B(105159), 9.0);
            ZUB target = new ZUB(false);
            new ReturnDataLoader(target).Load(source);
            Assert.Equal(42, target.Z);
            Assert.Equal(42.0, target.LE(PWB.B(104534), PWB.B(104551)));
            Assert.Equal(1.5, target.LE(PWB.B(105784), PWB.B(104764)));
        }

        [Fact]
        public void ReturnDataLoaderSkipsAGapOfOneUnitOrLess()
        {
            DataSet source = new DataSet();
            Table(source, PWB.B(104534), PWB.B(104551), 1);
            // 10.0 − 9.0 is exactly 1, so by the test's name no gap is written and the table's
            // value stays 0.
            Table(source, PWB.B(105784), PWB.B(105791), 10.0, PWB.B(105159), 9.0);
            ZUB target = new ZUB(false);
            new ReturnDataLoader(target).Load(source);
            Assert.Equal(0, target.YD(PWB.B(105784)));
        }

        [Fact]
        public void ReturnDataLoaderWritesTheTotalsWhenTheSecondAmountColumnIsMissing()
        {
            DataSet source = new DataSet();
            Table(source, PWB.B(104534), PWB.B(104551), 42);
            // This table has neither column of the gap pair; the asserts expect 40 to reach a
            // further column and 25 to be loaded as it is.
            Table(source, PWB.B(116001), PWB.B(105051), 40.0, PWB.B(114418), 25.0);
            ZUB target = new ZUB(false);
            new ReturnDataLoader(target).Load(source);
            Assert.Equal(40.0, target.LE(PWB.B(116001), PWB.B(105101)));
            Assert.Equal(25.0, target.LE(PWB.B(116001), PWB.B(114418)));
        }

        /// <summary>
        /// Searches depth first, testing each child before its own children, and returns the first
        /// match or null; because the test uses "is", subclasses of T match as well.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void AmountControlChecksItsOptionAndStoresTheTypedAmount()
        {
            ZUB data = new ZUB(false);
            using (IC control = new IC(data))
            {
                // Right after construction the box is already checked and a value is already
                // stored, before anything is typed.
                Assert.True(Find<CheckBox>(control).Checked);
                Assert.NotEqual("", data.ME("IK5414", "IK5423"));
                // Setting Text alone stores 1250.5, with no focus change or button click.
                Find<TextBox>(control).Text = "1250.5";
                Assert.Equal(1250.5, data.LE("IK5414", "IK5444"));
            }
        }

        [Fact]
        public void AddOnSettingsLoadStoredOptionsAndLockThreeWhenTheReturnForbidsThem()
        {
            ZUB data = new ZUB(false);
            // One option is stored before the control is built, and OB is set false before
            // construction so the control reads it.
            data.VD("IK207462", "IK207471", "IK5436");
            data.OB = false;
            using (AddOnSettingsControl control = new AddOnSettingsControl(data))
            {
                var boxes = new System.Collections.Generic.List<CheckBox>();
                Collect(control, boxes);
                // The asserts expect four boxes in all, just one of them checked, and three
                // disabled.
                Assert.Equal(4, boxes.Count);
                Assert.Single(boxes.FindAll(b => b.Checked));
                Assert.Equal(3, boxes.FindAll(b => !b.Enabled).Count);
            }
        }

        /// <summary>
        /// Unlike Find, it collects every match at any depth and keeps descending into a match's
        /// own children.
        /// </summary>
        private static void Collect<T>(Control parent, System.Collections.Generic.List<T> found) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) found.Add((T)c);
                Collect(c, found);
            }
        }

        [Fact]
        public void OracleDriverListsNoEntitiesBeforeItHasOpened()
        {
            // Nothing has been opened, so LoadEntities(null) must give an empty result, and the
            // connection string must not contain the third constructor argument.
            Database.TaxEngine.QB driver = new Database.TaxEngine.QB("db", "user", "secret");
            Assert.Empty(driver.LoadEntities(null));
            Assert.DoesNotContain("secret", driver.DBConnectionString);
        }

        /// <summary>
        /// Show comes first so the form's controls are created before the click; a form without a
        /// btnOK throws, because [0] is taken from an empty array.
        /// </summary>
        private static void ClickOk(Form form)
        {
            form.Show();
            ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        [Fact]
        public void ReturnCodeDialogShowsTheStoredAmountsAndWritesTheTypedOnes()
        {
            ZUB data = new ZUB(false);
            // Row 0's 12.5 shows as "12.5" in the AW box; 40 is typed over it and confirmed, and
            // the stored value is read after the dialog is disposed.
            data.VD("IK70266", "IK298411", 0, 12.5);
            using (DJ dialog = new DJ(data))
            {
                dialog.Show();
                TextBox line1 = (TextBox)dialog.Controls.Find("AW", true)[0];
                Assert.Equal("12.5", line1.Text);
                line1.Text = "40";
                ClickOk(dialog);
            }
            Assert.Equal(40.0, data.LE("IK70266", "IK298411"));
        }

        [Fact]
        public void PasswordDialogForgetsTheTypedPasswordWhenCancelled()
        {
            using (DK dialog = new DK())
            {
                dialog.Show();
                Find<TextBox>(dialog).Text = "secret";
                ((Button)dialog.Controls.Find("btnCancel", true)[0]).PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal("", dialog.I);
            }
        }

        [Fact]
        public void AmountsDialogTotalsItsRowsAndStoresThem()
        {
            ZUB data = new ZUB(false);
            // The asserts tie IWText2 and IWText3 to columns B and C of table T1.
            string[,] rows = {
                { "", "", "", "", "", "0" },
                { "first", "first", "T1", "A", "F", "0" },
                { "second", "second", "T1", "B", "F", "0" },
                { "total", "total", "T1", "C", "F", "0" } };
            using (EJ dialog = new EJ(data, rows))
            {
                dialog.Show();
                ((TextBox)dialog.Controls.Find("IWText1", true)[0]).Text = "12.5";
                ((TextBox)dialog.Controls.Find("IWText2", true)[0]).Text = "3.254";
                // The total box shows 12.5 + 3.254 = 15.754 as "15.75", rounded to two places,
                // while B is stored with its three decimals.
                Assert.Equal("15.75", ((TextBox)dialog.Controls.Find("IWText3", true)[0]).Text);
                ClickOk(dialog);
            }
            Assert.Equal(3.254, data.LE("T1", "B"));
            Assert.Equal(15.75, data.LE("T1", "C"));
        }

        [Fact]
        public void StatusLookupSelectsTheStoredStatusInTheMemberWordingAndStoresTheChoice()
        {
            ZUB data = new ZUB(false);
            // The stored status is in row 1, and the asserts expect the list to select an item
            // other than the stored text, out of 14 items.
            data.VD("IK32814", "IK3584", 1, "IK63801");
            using (WelnolixTax4VS.LookupForm form = new WelnolixTax4VS.LookupForm(data, 1, true))
            {
                ListBox list = (ListBox)form.Controls.Find("lsbLookupItems", true)[0];
                Assert.Equal(14, list.Items.Count);
                Assert.Equal("IK63842", list.SelectedItem);
                // After another item is chosen and confirmed, both SelectedStatus and row 1 of the
                // table hold it.
                list.SelectedItem = "IK64150";
                ClickOk(form);
                Assert.Equal("IK64150", form.SelectedStatus);
            }
            Assert.Equal("IK64150", data.ME("IK32814", "IK3584", 1));
        }

        [Fact]
        public void ScheduleGridShowsEachCopyAndTheTotalAndStoresATypedAmount()
        {
            ZUB data = new ZUB(false);
            // Copies 0 and 1 hold 10 and 5, so the read-only total cell starts at 15.
            data.VD("SCH", "F1", 0, 10.0);
            data.VD("SCH", "F1", 1, 5.0);
            // The first row names table SCH and the second names column F1.
            string[,] table = { { "T", "T", "Tab", "SCH", "", "", "" }, { "d", "d", "1", "F1", "IK80555", "", "" } };
            using (HH grid = new HH(data, table, System.Drawing.Point.Empty, 600, false))
            {
                var cells = new System.Collections.Generic.List<EC>();
                Collect(grid, cells);
                EC total = cells.Find(c => c.ReadOnly);
                Assert.Equal(15.0, double.Parse(total.Text));
                // Typing 30 into the first editable cell rewrites copy 0, so the total becomes 30
                // + 5 = 35.
                cells.Find(c => !c.ReadOnly).Text = "30";
                Assert.Equal(30.0, data.LE("SCH", "F1", 0));
                Assert.Equal(35.0, double.Parse(total.Text));
            }
        }

        [Fact]
        public void ScheduleGridCountDialogInTheSecondLanguageReturnsTheChoiceFromItsOkButton()
        {
            // HH.A is static, so it is put back to false in finally; while it is true, the OK
            // button carries the text "Ok (F5)".
            HH.A = true;
            try
            {
                using (var dialog = new com.evnodor.studio.main.GE(2, "W-2"))
                {
                    dialog.Show();
                    var buttons = new System.Collections.Generic.List<Button>();
                    Collect(dialog, buttons);
                    buttons.Find(b => b.Text == "Ok (F5)").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            }
            finally
            {
                HH.A = false;
            }
        }

        [Fact]
        public void ScheduleGridBuildsWithARowThatHasNoKind()
        {
            ZUB data = new ZUB(false);
            data.VD("SCH", "F1", 0, 10.0);
            // The middle row has null as its fifth value; the grid must still build and the total
            // must show 10.
            string[,] table = { { "T", "T", "Tab", "SCH", "", "", "" }, { "n", "n", "1", "F0", null, "", "" }, { "d", "d", "1", "F1", "IK80555", "", "" } };
            using (HH grid = new HH(data, table, System.Drawing.Point.Empty, 600, false))
            {
                var cells = new System.Collections.Generic.List<EC>();
                Collect(grid, cells);
                Assert.Equal(10.0, double.Parse(cells.Find(c => c.ReadOnly).Text));
            }
        }

        /// <summary>
        /// Gives a return with marital status "01", which the test names treat as married.
        /// </summary>
        private static global::ZenleRex.TaxEngine.TaxEngineManager MarriedReturn()
        {
            var engine = new global::ZenleRex.TaxEngine.TaxEngineManager();
            engine.NewReturn();
            engine.SetData("USERINFO", "MaritalStatus", "01");
            return engine;
        }

        [Fact]
        public void EstimatedTaxPageAnswersForTheSpouseAndStoresTheTypedAmount()
        {
            var engine = MarriedReturn();
            using (var page = new global::ZenleRex.NSExtraInfo(engine))
            {
                // Merely building the page already stores "Y".
                Assert.Equal("Y", engine.GetString("USERINFO", "MasterSpouseNOEXPRESSIONData"));
                page.Controls.Find("paidForFTB", true)[0].Text = "250";
            }
            // The amount is read after the page is disposed, so it must already have been stored
            // when the text was typed.
            Assert.Equal(250.0, engine.GetValue("USERINFO", "ASMINCOMETRMTAXESMAMT"));
        }

        [Fact]
        public void EstimatedTaxPageTakesTheAmountOfAFilerWithoutSpouse()
        {
            var engine = new global::ZenleRex.TaxEngine.TaxEngineManager();
            engine.NewReturn();
            // With status "06" the asserts expect the amount box enabled and the no-spouse box
            // disabled.
            engine.SetData("USERINFO", "MaritalStatus", "06");
            using (var page = new global::ZenleRex.NSExtraInfo(engine))
            {
                Assert.True(page.Controls.Find("paidForFTB", true)[0].Enabled);
                Assert.False(page.Controls.Find("checkNoSpouse", true)[0].Enabled);
            }
        }

        [Fact]
        public void PersonPageAnswersForTheSpouseAndStoresTheTypedAmounts()
        {
            var engine = MarriedReturn();
            using (var page = new global::ZenleRex.PEExtraInfo(engine))
            {
                Assert.Equal("Y", engine.GetString("USERINFO", "IS_SPOUSE_DECEASED_1ST_YES"));
                page.Controls.Find("txtPriorMarriedNetIncome", true)[0].Text = "1200";
                page.Controls.Find("txtPaymentToEx", true)[0].Text = "80";
            }
            Assert.Equal(1200.0, engine.GetValue("USERINFO", "PRIOR_NET_INCOME"));
            Assert.Equal(80.0, engine.GetValue("USERINFO", "ALIMONY_PAID_TO_SPOUSE"));
        }

        [Fact]
        public void PersonalWizardWritesTheFilersNameAsItsMainPageIsLeft()
        {
            ZUB data = new ZUB(false);
            // The first name is stored before the wizard is built, and moving to page 1 shows it
            // in the private field W.
            data.VD("IK29015", "IK29032", "Ann");
            data.VD("IK29015", "IK17836", 0);
            TUB.RB = data;
            try
            {
                using (UG wizard = new UG(true))
                {
                    Crownwood.Magic.Controls.WizardControl pages = Find<Crownwood.Magic.Controls.WizardControl>(wizard);
                    wizard.Show();
                    pages.SelectedIndex = 1;
                    TextBox firstName = (TextBox)typeof(UG).GetField("W", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wizard);
                    TextBox lastName = (TextBox)typeof(UG).GetField("X", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wizard);
                    Assert.Equal("Ann", firstName.Text);
                    lastName.Text = "Lee";
                    // Moving from page 1 to page 2 is what writes the typed last name into the
                    // return.
                    pages.SelectedIndex = 2;
                }
                Assert.Equal("Lee", data.ME("IK29015", "IK29051"));
            }
            finally
            {
                TUB.RB = null;
            }
        }

        [Fact]
        public void PersonalWizardReportsASpouseNumberThatIsNotANumberAsItsPageIsLeft()
        {
            ZUB data = new ZUB(false);
            data.VD("IK29015", "IK70766", "1");
            data.VD("IK29015", "IK59057", 0);
            TUB.RB = data;
            var reported = new System.Collections.Generic.List<UM>();
            // TUB.P is static, so the handler is removed in finally.
            TUB.LUB report = (sender, message, severity) => reported.Add(severity);
            TUB.P += report;
            try
            {
                using (UG wizard = new UG(false))
                {
                    Crownwood.Magic.Controls.WizardControl pages = Find<Crownwood.Magic.Controls.WizardControl>(wizard);
                    wizard.Show();
                    pages.SelectedIndex = 4;
                    TextBox spouseNumber = (TextBox)typeof(UG).GetField("GD", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wizard);
                    // "12a" does not parse as a number; leaving page 4 must raise exactly one
                    // ERROR report and leave the stored value at 0.
                    spouseNumber.Text = "12a";
                    pages.SelectedIndex = 5;
                }
                Assert.Equal(UM.ERROR, Assert.Single(reported));
                Assert.Equal(0.0, data.LE("IK29015", "IK59057"));
            }
            finally
            {
                TUB.P -= report;
                TUB.RB = null;
            }
        }

        [Fact]
        public void EmployeesPageCopiesEachSuperOverrideAsItIsIntoTheLinkedReturn()
        {
            ZUB linked = TUB.QB(false);
            ZUB data = new ZUB(false);
            // VB is set and WB takes linked.AB, so the rows written to data are expected to reach
            // the linked return.
            data.VB = true;
            data.WB = linked.AB;
            data.VD("IK70436", "IK70455", 0, "Ann");
            data.VD("IK70436", "IK70471", 0, "Lee");
            data.VD("IK70436", "IK126001", 0, "IK38417");
            data.VD("IK70436", "IK70685", 0, 12.5);
            data.VD("IK70436", "IK70455", 1, "Bob");
            data.VD("IK70436", "IK70471", 1, "Ray");
            data.VD("IK70436", "IK126001", 1, "IK38424");
            TUB.RB = data;
            try
            {
                using (YF page = new YF())
                {
                    // After OC and MC, both rows' IK126001 values and row 0's amount must appear
                    // unchanged in the linked return.
                    page.OC();
                    page.MC();
                }
                Assert.Equal("IK38417", linked.ME("IK70436", "IK126001", 0));
                Assert.Equal(12.5, linked.LE("IK70436", "IK70685", 0));
                Assert.Equal("IK38424", linked.ME("IK70436", "IK126001", 1));
            }
            finally
            {
                TUB.RB = null;
            }
        }

        [Fact]
        public void EmployeeCopyTakesTheMultiplierCompanyTypeCommentsAndGroupOfTheOther()
        {
            YF.WF source = new YF.WF("Ann", "Lee");
            source.E = 2.5;
            source.P = "type";
            source.Q = "comments";
            source.R = "group";
            YF.WF copy = new YF.WF("", "");
            // U copies the values of E, P, Q and R from the source.
            copy.U(source);
            Assert.Equal(2.5, copy.E);
            Assert.Equal("type", copy.P);
            Assert.Equal("comments", copy.Q);
            Assert.Equal("group", copy.R);
        }

        [Fact]
        public void CertificatePageOffersNewAndOpenForAFullPathOnly()
        {
            using (CG page = new CG())
            {
                Control path = page.Controls.Find("INPT_PATH", true)[0];
                // With a relative path both buttons stay disabled; a full path under the temporary
                // folder enables both.
                path.Text = "certificates/client.tdm";
                Assert.False(page.Controls.Find("new", true)[0].Enabled);
                Assert.False(page.Controls.Find("open", true)[0].Enabled);
                path.Text = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "client.tdm");
                Assert.True(page.Controls.Find("new", true)[0].Enabled);
                Assert.True(page.Controls.Find("open", true)[0].Enabled);
            }
        }

        [Fact]
        public void FilingInfoPageWorksOutTheAllowedAmountOfTheActiveReturnAndSavesIt()
        {
            ZUB data = new ZUB(false);
            // The three amounts are stored as text, and the asserts also read the results back as
            // text.
            data.VD("IK82409", "IK82436", "500");
            data.VD("IK82409", "IK45917", "200");
            data.VD("IK82409", "IK3512", "150");
            TUB.RB = data;
            try
            {
                using (WelnolixTax4VS.PrintTaxDialog page = new WelnolixTax4VS.PrintTaxDialog())
                {
                    page.LoadFilingInfo();
                    page.Controls.Find("IK81704", true)[0].Text = "100";
                    // 100 is typed into the IK81704 box between loading and saving; the asserts
                    // then expect "100" in IK3523 and "450" in IK3584.
                    page.SaveFilingInfo();
                }
                Assert.Equal("100", data.ME("IK82409", "IK3523"));
                Assert.Equal("450", data.ME("IK82409", "IK3584"));
            }
            finally
            {
                TUB.RB = null;
            }
        }

        [Fact]
        public void SessionRunsTheCalculatorOfTheReturnsProvinceCode()
        {
            ZUB data = new ZUB(false);
            data.VD(PWB.B(104534), PWB.B(146276), PWB.B(587765));
            data.VD(PWB.B(105578), PWB.B(113602), 40000.0);
            TUB.DC(data, 0);
            // AFB's three brackets: 2179 plus 9.15% of the 3980 over 36020.
            global::ZenleRex.TaxEngine.TaxDataRep.MLB worksheet = (global::ZenleRex.TaxEngine.TaxDataRep.MLB)DXB.B(data.GD).Rows[0];
            // 40000 − 36020 = 3980, 3980 × 0.0915 = 364.17 and 2179 + 364.17 = 2543.17, compared
            // to two decimal places; FD must be false afterwards.
            Assert.Equal(2543.17, worksheet.PD, 2);
            Assert.False(data.FD);
        }

        [Fact]
        public void OntarioCreditKeepsTheRateItIsGiven()
        {
            ZUB data = new ZUB(false);
            data.VD(PWB.B(104534), PWB.B(146276), PWB.B(587765));
            TUB.DC(data, 0);
            // The rate is changed by hand between runs, and two more runs must leave it at 50.
            data.GD.Tables["LLB"].Rows[0]["FB"] = 50.0;
            TUB.DC(data, 0);
            TUB.DC(data, 0);
            Assert.Equal(50.0, (double)data.GD.Tables["LLB"].Rows[0]["FB"]);
        }

        [Fact]
        public void YukonClearsTheRefundableAmountWhenNoCreditApplies()
        {
            ZUB data = new ZUB(false);
            data.VD(PWB.B(104534), PWB.B(146276), PWB.B(887787));
            TUB.DC(data, 0);
            // 300 is put into M by hand, and the next run must clear it to 0.
            data.GD.Tables["MNO"].Rows[0]["M"] = 300.0;
            TUB.DC(data, 0);
            Assert.Equal(0.0, (double)data.GD.Tables["MNO"].Rows[0]["M"]);
        }
    }
}

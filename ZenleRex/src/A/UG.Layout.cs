namespace A
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Crownwood.Magic.Controls;

	/// <summary>
	/// UG's layout (IO, its InitializeComponent), written from the rest of the class: the layout
	/// file of this form was not shipped. Pages come in the order the handlers step through them
	/// (welcome, filer, address, state notice, spouse, the spouse's own return, return type,
	/// filing and payment, income choices, then one page per income choice); each page stacks its
	/// controls from the top; the page and control events go to the handlers that name them. The
	/// English captions were in the layout and are not shipped; ZR sets the second language's.
	/// </summary>
	public sealed partial class UG
	{
		/// <summary>
		/// Pages are built and added first, and control handlers are attached afterwards, so
		/// filling the day lists raises no handler.
		/// </summary>
		private void IO()
		{
			this.JB = new Container();
			this.K = new WizardControl();
			this.K.Dock = DockStyle.Fill;
			this.GK = new OpenFileDialog();
			this.YN = new VC();

			// L: welcome.
			this.L = IOPage(this.R = new Label(), this.S = new Label(), this.T = new Label(), this.U = new Label(), this.IF = new Label());

			// M: the filer (names, SSN, birth date, filing status, choices).
			this.M = IOPage(
				this.V = IOGroup(this.Y = new Label(), this.W = new TextBox(), this.Z = new Label(), this.X = new TextBox(), this.ao = new Label(), this.ap = new TextBox(), this.aq = new Label()),
				this.AB = IOGroup(this.BB = new Label(), this.LB = new TextBox(), this.NB = new TextBox(), this.OB = new TextBox(), this.MB = new Label(), this.PB = new Label()),
				this.CB = IOGroup(this.DB = new Label(), this.EB = new TextBox(), this.FB = new Label(), this.MI = new ComboBox(), this.NI = new Label(), this.GB = new ComboBox(), this.OI = new Label()),
				this.EG = IOGroup(this.NG = new Label(), this.MG = new ComboBox(), this.OG = new Label(), this.PG = new Label(), this.QG = new RadioButton(), this.an = new RadioButton(), this.ON = new RadioButton()),
				this.GI = IOGroup(this.KI = new Label(), this.JI = new ComboBox(), this.LI = new Label(), this.PI = new CheckBox(), this.QI = new Label(), this.HI = new CheckBox(), this.II = new Label(), this.FI = new Label()),
				this.HB = new Label(), this.IB = new Label());
			this.M.Enter += new EventHandler(this.OnMainPageEnter);

			// N: address, telephones and the provinces.
			this.N = IOPage(
				this.ZB = IOGroup(this.BC = new Label(), this.AC = new TextBox(), this.VG = new TextBox(), this.DC = new Label(), this.CC = new TextBox(), this.FC = new Label(), this.EC = new ComboBox(), this.TN = new Label(), this.SN = new TextBox(), this.RM = new Label(), this.SM = new TextBox()),
				this.OC = IOGroup(this.PC = new Label(), this.OE = new TextBox(), this.PE = new TextBox(), this.QC = new Label(), this.RE = new TextBox(), this.ME = new TextBox(), this.SE = new TextBox(), this.RC = new Label(), this.QE = new TextBox(), this.NE = new TextBox(), this.UE = new TextBox(), this.TE = new Label(), this.VE = new Label()),
				this.HC = IOGroup(this.KE = new Label(), this.LE = new ComboBox(), this.IC = new Label(), this.KC = new ComboBox(), this.JC = new Label(), this.MC = new ComboBox(), this.LC = new Label(), this.GC = new Label(), this.NC = new Label()));
			this.N.Enter += new EventHandler(this.OnAddressPageEnter);
			this.N.Leave += new EventHandler(this.SaveAddressPage);

			// GH: the notice of some provinces (UR fills ZH with it).
			this.GH = IOPage(this.HH = IOGroup(this.IH = new Label(), this.JH = new CheckBox(), this.KH = new CheckBox()), this.ZH = IOPanel());
			// UR runs on every entry to GH and adds a panel to ZH each time. VR saves the JH and
			// KH choice on leave.
			this.GH.Enter += new EventHandler(this.UR);
			this.GH.Leave += new EventHandler(this.VR);

			// O: the spouse. Q: the spouse's amounts.
			this.O = IOPage(this.WE = IOGroup(
				this.SC = IOGroup(this.TC = new Label(), this.UC = new TextBox(), this.MH = new CheckBox(), this.LH = new Label(), this.VC = new Label(), this.WC = new CheckBox(), this.BI = new CheckBox(), this.CI = new Label()),
				this.BD = IOGroup(this.CD = new TextBox(), this.HD = new Label()),
				this.DD = IOGroup(this.ID = new Label(), this.GD = new TextBox(), this.FD = new TextBox(), this.ED = new TextBox()),
				this.XC = IOGroup(this.JD = new Label(), this.AD = new TextBox(), this.ZC = new ComboBox(), this.YC = new ComboBox(), this.KD = new Label()),
				this.NH = new Label(), this.OH = new Label()));
			this.O.Enter += new EventHandler(this.JP);
			// O and Q both leave through GP.
			this.O.Leave += new EventHandler(this.GP);
			this.Q = IOPage(
				this.ZL = IOGroup(this.GL = new Label(), this.DL = new TextBox(), this.FL = new Label(), this.EL = new TextBox(), this.AM = new Label(), this.BM = new Label()),
				this.UL = IOGroup(this.WL = new Label(), this.VL = new TextBox(), this.YL = new Label(), this.XL = new TextBox()));
			this.Q.Leave += new EventHandler(this.GP);

			// RI: the spouse's own return. VJ and OJ: notices about it.
			this.RI = IOPage(this.SI = IOGroup(
				this.TI = IOGroup(this.UI = new CheckBox(), this.VI = new Label()),
				this.JJ = IOGroup(this.LJ = new Label(), this.KJ = new TextBox(), this.MJ = new Label(), this.NJ = new TextBox()),
				this.DJ = IOGroup(this.GJ = new Label(), this.HJ = new TextBox(), this.FJ = new TextBox(), this.EJ = new TextBox(), this.IJ = new Label()),
				this.WI = IOGroup(this.ZI = new Label(), this.AJ = new TextBox(), this.YI = new ComboBox(), this.XI = new ComboBox(), this.BJ = new Label(), this.CJ = new Label())));
			this.RI.Enter += new EventHandler(this.DS);
			this.VJ = IOPage(this.WJ = IOGroup(this.XJ = new Label(), this.YJ = new Label(), this.ZJ = new Label(), this.AK = new Label(), this.BK = new Label(), this.CK = new Label(), this.DK = new PictureBox(), this.EK = new Label(), this.FK = new Button()));
			this.OJ = IOPage(this.PJ = IOGroup(this.QJ = new Label(), this.RJ = new Label(), this.SJ = new Label(), this.TJ = new Label(), this.UJ = new Label()));

			// LD: the return's type; PH: filing and payment.
			this.LD = IOPage(
				this.QD = IOGroup(this.RD = new Label(), this.SD = new RadioButton(), this.TD = new RadioButton()),
				this.UD = IOGroup(this.XD = new Label(), this.VD = new RadioButton(), this.WD = new RadioButton()),
				this.YD = IOGroup(this.BE = new Label(), this.ZD = new RadioButton(), this.AE = new RadioButton()),
				this.PD = new Label());
			this.LD.Enter += new EventHandler(this.KP);
			this.LD.Leave += new EventHandler(this.LP);
			this.PH = IOPage(
				this.AL = IOGroup(this.SK = new Label(), this.TK = new Label(), this.UK = new Label(), this.VK = new Label(), this.XK = new RadioButton(), this.WK = new RadioButton(), this.YK = new Label(), this.ZK = new Label()),
				this.QH = IOGroup(this.TH = new Label(), this.UH = new Label(), this.VH = new Label(), this.WH = new Label(), this.XH = new Label(), this.YH = new PictureBox(), this.SH = new RadioButton(), this.RH = new RadioButton()));
			this.PH.Enter += new EventHandler(this.MP);
			this.PH.Leave += new EventHandler(this.NP);

			// MD: the income choices (HL, LL and the boxes), which tag the pages after it.
			this.IL = new System.Windows.Forms.TabControl();
			this.IL.Controls.Add(this.JL = new System.Windows.Forms.TabPage());
			this.IL.Controls.Add(this.KL = new System.Windows.Forms.TabPage());
			this.JL.Controls.Add(this.HL = new CheckedListBox());
			this.KL.Controls.Add(this.LL = new CheckedListBox());
			this.HL.Dock = this.LL.Dock = DockStyle.Fill;
			this.IL.Size = new Size(420, 180);
			// Fifteen income kinds (bits 0x01 to 0x4000 of OP and PP) and one more; their names are
			// captions of the layout, not shipped.
			for (int i = 0; i < 15; i++)
			{
				// Item i reads i + 1, so index 14 holds "15". LL's only item is "16".
				this.HL.Items.Add(Convert.ToString(i + 1));
			}
			this.LL.Items.Add(Convert.ToString(16));
			this.MD = IOPage(this.IL,
				this.CE = IOGroup(this.EE = new Label(), this.FE = new CheckBox(), this.GE = new CheckBox(), this.HE = new Label(), this.IE = new CheckBox(), this.JE = new Label()),
				this.DE = IOGroup(this.WG = new CheckBox(), this.XG = new Label(), this.BG = new CheckBox(), this.CG = new Label(), this.RK = new CheckBox(), this.PK = new Label()));
			this.MD.Enter += new EventHandler(this.OP);
			this.MD.Leave += new EventHandler(this.PP);

			// One page per income kind; NI lays out each one's panel as the page is entered.
			this.BL = IOIncomePage(this.CL = IOPanel(), this.FQ);
			this.YG = IOIncomePage(this.AH = IOPanel(), this.DQ);
			this.P = IOIncomePage(this.KB = IOPanel(), this.EQ);
			this.KF = IOIncomePage(this.TF = IOPanel(), this.RP);
			this.LF = IOIncomePage(this.UF = IOPanel(), this.WP);
			this.MF = IOIncomePage(this.VF = IOPanel(), this.XP);
			this.NF = IOIncomePage(this.WF = IOPanel(), this.YP);
			this.OF = IOIncomePage(this.XF = IOPanel(), this.AQ);
			this.PF = IOIncomePage(this.YF = IOPanel(), this.BQ);
			this.QF = IOIncomePage(this.ZF = IOPanel(), this.CQ);
			this.RF = IOIncomePage(this.BO = IOPanel(), this.ZP);
			this.ML = IOIncomePage(this.PL = IOPanel(), this.SP);
			this.NL = IOIncomePage(this.QL = IOPanel(), this.TP);
			this.OL = IOIncomePage(this.RL = IOPanel(), this.UP);
			this.SL = IOIncomePage(this.TL = IOPanel(), this.VP);

			// ND and OD hold the PE and YF the constructor adds.
			this.ND = IOPage();
			this.ND.Enter += new EventHandler(this.GQ);
			this.ND.Leave += new EventHandler(this.HQ);
			this.OD = IOPage();
			this.OD.Enter += new EventHandler(this.IQ);
			this.OD.Leave += new EventHandler(this.JQ);
			this.SF = IOPage(this.XE = new Label(), this.YE = new Label(), this.ZE = new Label(), this.AF = new Label(), this.BF = new Label(), this.CF = new Label(), this.DF = new Label(), this.EF = new Label(), this.FF = new Label(), this.GF = new Label(), this.HF = new Label(), this.JF = new Label());
			this.SF.Enter += new EventHandler(this.LQ);
			this.AG = IOPage(
				this.HK = IOGroup(this.IK = new Label(), this.JK = new TextBox(), this.LK = new Label(), this.KK = new TextBox(), this.MK = new Label()),
				this.HG = new Label(), this.FG = new TextBox(), this.GG = new Label(), this.LG = new TextBox(), this.IG = new Label(), this.KG = new TextBox(), this.DG = new Label(), this.JG = new PictureBox());
			this.AG.Enter += new EventHandler(this.PR);
			this.AG.Leave += new EventHandler(this.QR);
			this.ZG = IOPage(this.BH = IOGroup(this.DH = new Label(), this.CH = new TextBox(), this.FH = new Label(), this.EH = new TextBox()));
			this.ZG.Enter += new EventHandler(this.LR);
			this.ZG.Leave += new EventHandler(this.KR);
			this.QK = IOPage(this.YN);
			this.QK.Enter += new EventHandler(this.MR);
			this.QK.Leave += new EventHandler(this.NR);

			// CM, NK, OK: the closing pages; AN: the last one, left out of some editions.
			this.CM = IOPage(
				this.DM = IOGroup(this.GM = new Label(), this.HM = new DateTimePicker(), this.IM = new CheckBox(), this.JM = new DateTimePicker()),
				this.EM = IOGroup(this.KM = new DateTimePicker(), this.LM = new CheckBox(), this.MM = new CheckBox(), this.NM = new Label()),
				this.FM = IOGroup(this.OM = new CheckBox(), this.PM = new DateTimePicker(), this.QM = new TextBox(), this.TM = new Label()),
				this.UM = new Label(), this.VM = new PictureBox(), this.WM = new Label(), this.XM = new PictureBox(), this.YM = new Label(), this.ZM = new PictureBox());
			this.CM.Enter += new EventHandler(this.LQ);
			this.NK = IOPage();
			this.OK = IOPage();
			this.AN = IOPage(
				this.BN = IOGroup(this.CN = new CheckBox(), this.DN = new CheckBox(), this.EN = new CheckBox(), this.FN = new CheckBox()),
				this.GN = IOGroup(this.HN = new CheckBox(), this.IN = new CheckBox(), this.JN = new CheckBox()),
				this.KN = IOGroup(this.LN = new CheckBox(), this.MN = new CheckBox(), this.NN = new CheckBox()),
				this.PN = IOGroup(this.QN = new Label(), this.RN = new DateTimePicker()),
				this.UN = IOGroup(this.VN = IOPanel(), this.WN = new Label(), this.XN = new PictureBox(), this.ZN = new Label(), this.AO = new TextBox()));

			// Array order is page order: 37 pages at indexes 0 to 36. MD is at 11, the fifteen
			// income pages BL to SL fill 12 to 26, and AN is last at 36.
			this.K.WizardPages.AddRange(new WizardPage[] {
				this.L, this.M, this.N, this.GH, this.O, this.Q, this.RI, this.VJ, this.OJ, this.LD, this.PH, this.MD,
				this.BL, this.YG, this.P, this.KF, this.LF, this.MF, this.NF, this.OF, this.PF, this.QF, this.RF, this.ML, this.NL, this.OL, this.SL,
				this.ND, this.OD, this.SF, this.AG, this.ZG, this.QK, this.CM, this.NK, this.OK, this.AN });

			// Lists: months and days; ZR fills the months, provinces and statuses by language.
			for (int day = 1; day <= 31; day++)
			{
				// Days are ints 1 to 31 in order, so index n holds day n + 1. DS's day index 6
				// from "19850307" selects 7. Every month offers all 31 days.
				this.GB.Items.Add(day);
				this.YC.Items.Add(day);
				this.XI.Items.Add(day);
			}
			// DropDownList makes each combo selection-only, so typed characters never become its
			// text. OR selects items by key instead.
			foreach (ComboBox list in new ComboBox[] { this.MI, this.GB, this.ZC, this.YC, this.YI, this.XI, this.JI, this.LE, this.KC, this.MC, this.EC, this.MG })
			{
				list.DropDownStyle = ComboBoxStyle.DropDownList;
			}

			// The filer's page.
			EventHandler mainChanged = new EventHandler(this.YQ);
			this.QG.CheckedChanged += mainChanged;
			this.an.CheckedChanged += mainChanged;
			this.ON.CheckedChanged += mainChanged;
			this.EB.TextChanged += new EventHandler(this.ZQ);
			this.EB.KeyPress += new KeyPressEventHandler(this.VQ);
			this.MI.SelectedIndexChanged += new EventHandler(this.TR);
			this.GB.SelectedIndexChanged += new EventHandler(this.TR);
			this.JI.SelectedIndexChanged += new EventHandler(this.MQ);
			this.LB.MaxLength = this.NB.MaxLength = this.OB.MaxLength = 3;
			this.EB.MaxLength = 4;

			// The address page.
			this.OE.MaxLength = this.PE.MaxLength = 3;
			// MaxLength 3 keeps OE and PE at three characters, which is why WQ and XQ need no case
			// past 2.
			this.OE.KeyPress += new KeyPressEventHandler(this.WQ);
			this.PE.KeyPress += new KeyPressEventHandler(this.XQ);
			this.CC.KeyPress += new KeyPressEventHandler(this.AR);
			this.AC.KeyPress += new KeyPressEventHandler(this.BR);
			this.EC.SelectedIndexChanged += new EventHandler(this.CR);
			// LE has both DR and OR, so a letter typed into it can change the selection and run
			// DR.
			this.LE.SelectedIndexChanged += new EventHandler(this.DR);
			foreach (TextBox box in new TextBox[] { this.RE, this.ME, this.QE, this.NE })
			{
				box.MaxLength = 3;
				// IR and JR forward to VQ, so these four boxes and SE and UE take digits only.
				box.KeyPress += new KeyPressEventHandler(this.IR);
			}
			this.SE.MaxLength = this.UE.MaxLength = 4;
			this.SE.KeyPress += new KeyPressEventHandler(this.JR);
			this.UE.KeyPress += new KeyPressEventHandler(this.JR);
			foreach (ComboBox list in new ComboBox[] { this.LE, this.KC, this.MC })
			{
				list.KeyPress += new KeyPressEventHandler(this.OR);
			}

			// The province notice.
			this.JH.CheckedChanged += new EventHandler(this.WR);
			this.KH.CheckedChanged += new EventHandler(this.XR);

			// The spouse's pages.
			this.UC.KeyPress += new KeyPressEventHandler(this.GR);
			// For UC, GR runs on KeyPress before the text changes, and HP runs on TextChanged
			// after it.
			this.UC.TextChanged += new EventHandler(this.HP);
			this.MH.CheckedChanged += new EventHandler(this.OQ);
			this.GD.TextChanged += new EventHandler(this.PQ);
			this.FD.TextChanged += new EventHandler(this.QQ);
			this.ED.TextChanged += new EventHandler(this.RQ);
			this.AD.TextChanged += new EventHandler(this.SQ);
			this.ZC.SelectedIndexChanged += new EventHandler(this.TQ);
			this.YC.SelectedIndexChanged += new EventHandler(this.UQ);
			this.GD.MaxLength = this.FD.MaxLength = this.ED.MaxLength = 3;
			this.AD.MaxLength = 4;
			// LG and KG take digits only, so QR's Convert.ToInt32 never meets a '.'.
			foreach (TextBox box in new TextBox[] { this.GD, this.FD, this.ED, this.AD, this.HJ, this.FJ, this.EJ, this.AJ, this.LG, this.KG })
			{
				box.KeyPress += new KeyPressEventHandler(this.VQ);
			}
			foreach (TextBox box in new TextBox[] { this.DL, this.EL, this.VL, this.XL, this.CH, this.EH, this.JK, this.KK, this.FG })
			{
				// HR lets one '.' into these boxes. CH, EH, JK, KK and FG are the boxes KR and QR
				// pass to IG.F.
				box.KeyPress += new KeyPressEventHandler(this.HR);
			}
			this.HJ.MaxLength = this.FJ.MaxLength = this.EJ.MaxLength = 3;
			this.AJ.MaxLength = 4;
			foreach (TextBox box in new TextBox[] { this.KJ, this.NJ, this.HJ, this.FJ, this.EJ, this.AJ })
			{
				// Any text change in these six reruns ES, which is why DS switches Next off only
				// after loading.
				box.TextChanged += new EventHandler(this.FS);
			}
			this.YI.SelectedIndexChanged += new EventHandler(this.GS);
			this.XI.SelectedIndexChanged += new EventHandler(this.GS);

			// The return's type.
			foreach (RadioButton choice in new RadioButton[] { this.SD, this.TD, this.VD, this.WD, this.ZD, this.AE })
			{
				// NQ only enables Next, and only once all three groups have a choice.
				choice.CheckedChanged += new EventHandler(this.NQ);
			}

			this.K.WizardPageLeave += new WizardControl.WizardPageHandler(this.OnWizardPageLeave);
			this.K.NextClick += new CancelEventHandler(this.OnNextClick);
			this.K.BackClick += new CancelEventHandler(this.OnBackClick);
			this.K.FinishClick += new EventHandler(this.OnFinishClick);
			this.K.CancelClick += new EventHandler(this.OnCancelClick);
			this.Load += new EventHandler(this.ZR);
			this.ClientSize = new Size(660, 560);
			this.Controls.Add(this.K);
		}

		/// <summary>A page holding the controls given, stacked from the top; it scrolls when they run past it.</summary>
		private static WizardPage IOPage(params Control[] controls)
		{
			WizardPage page = new WizardPage();
			// AutoScroll lets a page taller than the wizard area scroll instead of clipping.
			page.AutoScroll = true;
			IOAdd(page, controls);
			return page;
		}

		/// <summary>An income page: its panel, filled by handler A as the page is entered; leaving it lets the next page load.</summary>
		private WizardPage IOIncomePage(Panel panel, EventHandler A)
		{
			WizardPage page = IOPage(panel);
			panel.Dock = DockStyle.Fill;
			// A goes to the page's Enter and QP to its Leave for every income page.
			page.Enter += A;
			page.Leave += new EventHandler(this.QP);
			return page;
		}

		private static GroupBox IOGroup(params Control[] controls)
		{
			GroupBox group = new GroupBox();
			group.Width = 600;
			IOAdd(group, controls);
			return group;
		}

		private static Panel IOPanel()
		{
			Panel panel = new Panel();
			panel.Size = new Size(600, 300);
			panel.AutoScroll = true;
			return panel;
		}

		/// <summary>Adds the controls to A one under another, below what A already holds; a group grows to hold them.</summary>
		private static Control IOAdd(Control A, params Control[] controls)
		{
			// Placement starts at 20 inside a group, leaving room for its caption, and at 8
			// elsewhere. For example, two 20-high controls in an empty group sit at 20 and 44, top
			// ends at 68, and the group becomes 72 high.
			int top = A is GroupBox ? 20 : 8;
			foreach (Control control in A.Controls)
			{
				// Existing children push the start down, so a second call on the same parent
				// appends below them.
				top = Math.Max(top, control.Bottom + 4);
			}
			foreach (Control control in controls)
			{
				control.Location = new Point(8, top);
				// AutoSize is set before Height is read for the next position.
				if (control is Label)
				{
					((Label)control).AutoSize = true;
				}
				top += control.Height + 4;
				A.Controls.Add(control);
			}
			if (A is GroupBox)
			{
				// Only groups grow. Pages scroll and panels keep their fixed size.
				A.Height = top + 4;
			}
			return A;
		}
	}
}

/*
 * Computes a record's derived amounts from three rows found at position K, checks its entries, and
 * writes it out as carriage-return-terminated lines. FN first tidies the month and day parts of
 * two dates and sums the income amounts. It then runs ComputeClassSchedule and
 * ComputeTaxableTotals, and derives the main-row totals from their results. IN turns the current
 * row values into validation messages, and GN tells whether there is anything to report. RN reruns
 * FN and then writes fixed lines, holder lines and the FieldMap amounts, counting each line in B.
 * GN, IN and RN all treat the record as empty when NQ holds for both incomeRow.EE and
 * scheduleRow.LG.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Data;
using TaxDataRep = ZenleRex.TaxEngine.TaxDataRep;

namespace A {
   /// <summary>
   /// The three row fields are set once by the constructor and read by every other member. FN
   /// returns early when any of them is null. GN, IN and RN read them without that check, so they
   /// expect all three rows to be present.
   /// </summary>
   public sealed class SJC : SR {

      /**
       * Constructs a SJC object.
       */

      TaxDataRep.ZSC mainRow;
      /// <summary>
      /// Income row; FN fills its ID, DE and EE totals, and EE becomes the income figure used on
      /// the main row.
      /// </summary>
      TaxDataRep.ATC incomeRow;
      /// <summary>
      /// Schedule row; it receives the expense totals, the class-schedule results (FF, JF) and the
      /// figures built by ComputeTaxableTotals.
      /// </summary>
      TaxDataRep.BTC scheduleRow;

      public SJC(ZJC A) : base(A) {
         // All three rows are taken at the same index K, so they describe one record spread across
         // three tables, and the 'as' casts give null when a row is not of the expected type.
         mainRow = ((DataRow)YED.B(J.JD).Rows[K]) as TaxDataRep.ZSC;
         incomeRow = ((DataRow)XED.B(J.JD).Rows[K]) as TaxDataRep.ATC;
         scheduleRow = ((DataRow)WED.B(J.JD).Rows[K]) as TaxDataRep.BTC;
         // Sets scheduleRow.Q to the fixed value 575 on every construction, before any calculation
         // runs.
         scheduleRow.Q = 575;
      }


      /// <summary>
      /// Drives the amount lines at the end of RN, one entry each as {code, amount column, source}.
      /// The source value selects mainRow, incomeRow or the FTC row; any other value selects
      /// scheduleRow. Several code and column pairs appear once with source HDD.B(486) and again
      /// with HDD.B(7101). Such a code can therefore be written twice when both rows hold a
      /// non-zero amount.
      /// </summary>
      static string[,] FieldMap = {
         {HDD.B(1148407), HDD.B(1148416), HDD.B(486)},
         {HDD.B(37876), HDD.B(38110), HDD.B(486)},
         {HDD.B(37883), HDD.B(38117), HDD.B(486)},
         {HDD.B(37890), HDD.B(38124), HDD.B(486)},
         {HDD.B(37897), HDD.B(38131), HDD.B(486)},
         {HDD.B(37904), HDD.B(38138), HDD.B(486)},
         {HDD.B(37911), HDD.B(38145), HDD.B(486)},
         {HDD.B(37918), HDD.B(38152), HDD.B(486)},
         {HDD.B(37925), HDD.B(38159), HDD.B(486)},
         {HDD.B(37932), HDD.B(38166), HDD.B(486)},
         {HDD.B(37939), HDD.B(38173), HDD.B(486)},
         {HDD.B(37948), HDD.B(38182), HDD.B(486)},
         {HDD.B(37957), HDD.B(38191), HDD.B(486)},
         {HDD.B(37966), HDD.B(38200), HDD.B(486)},
         {HDD.B(37975), HDD.B(38209), HDD.B(486)},
         {HDD.B(37984), HDD.B(38218), HDD.B(486)},
         {HDD.B(37993), HDD.B(38227), HDD.B(486)},
         {HDD.B(38002), HDD.B(38236), HDD.B(486)},
         {HDD.B(38011), HDD.B(38245), HDD.B(486)},
         {HDD.B(38020), HDD.B(38254), HDD.B(486)},
         {HDD.B(38029), HDD.B(38263), HDD.B(486)},
         {HDD.B(38038), HDD.B(38272), HDD.B(486)},
         {HDD.B(38047), HDD.B(38281), HDD.B(486)},
         {HDD.B(38056), HDD.B(38290), HDD.B(486)},
         {HDD.B(38065), HDD.B(38299), HDD.B(486)},
         {HDD.B(38074), HDD.B(38308), HDD.B(486)},
         {HDD.B(38083), HDD.B(38317), HDD.B(486)},
         {HDD.B(38092), HDD.B(38326), HDD.B(486)},
         {HDD.B(38101), HDD.B(38335), HDD.B(486)},
         {HDD.B(1148427), HDD.B(38344), HDD.B(486)},
         {HDD.B(1148436), HDD.B(38355), HDD.B(486)},
         {HDD.B(1148445), HDD.B(38366), HDD.B(486)},
         {HDD.B(1148454), HDD.B(38377), HDD.B(486)},
         {HDD.B(1148463), HDD.B(38388), HDD.B(486)},
         {HDD.B(1148472), HDD.B(38399), HDD.B(486)},
         {HDD.B(1148481), HDD.B(38410), HDD.B(486)},
         {HDD.B(1148490), HDD.B(38421), HDD.B(486)},
         {HDD.B(1148499), HDD.B(38432), HDD.B(486)},
         {HDD.B(1148508), HDD.B(38443), HDD.B(486)},
         {HDD.B(1148517), HDD.B(38454), HDD.B(486)},
         {HDD.B(1148526), HDD.B(38465), HDD.B(486)},
         {HDD.B(1148535), HDD.B(38476), HDD.B(486)},
         {HDD.B(38520), HDD.B(38538), HDD.B(486)},
         {HDD.B(38529), HDD.B(38547), HDD.B(486)},
         {HDD.B(1148544), HDD.B(1148553), HDD.B(7101)},
         {HDD.B(37876), HDD.B(38110), HDD.B(7101)},
         {HDD.B(37883), HDD.B(38117), HDD.B(7101)},
         {HDD.B(37890), HDD.B(38124), HDD.B(7101)},
         {HDD.B(37897), HDD.B(38131), HDD.B(7101)},
         {HDD.B(37904), HDD.B(38138), HDD.B(7101)},
         {HDD.B(37911), HDD.B(38145), HDD.B(7101)},
         {HDD.B(37918), HDD.B(38152), HDD.B(7101)},
         {HDD.B(37925), HDD.B(38159), HDD.B(7101)},
         {HDD.B(37932), HDD.B(38166), HDD.B(7101)},
         {HDD.B(37939), HDD.B(38173), HDD.B(7101)},
         {HDD.B(37948), HDD.B(38182), HDD.B(7101)},
         {HDD.B(37957), HDD.B(38191), HDD.B(7101)},
         {HDD.B(37966), HDD.B(38200), HDD.B(7101)},
         {HDD.B(37975), HDD.B(38209), HDD.B(7101)},
         {HDD.B(1148564), HDD.B(38602), HDD.B(7101)},
         {HDD.B(1148573), HDD.B(38613), HDD.B(7101)},
         {HDD.B(1148582), HDD.B(38624), HDD.B(7101)},
         {HDD.B(1148591), HDD.B(38635), HDD.B(7101)},
         {HDD.B(1148600), HDD.B(38646), HDD.B(7101)},
         {HDD.B(1148609), HDD.B(38668), HDD.B(7101)},
         {HDD.B(1148618), HDD.B(38657), HDD.B(7101)},
         {HDD.B(1148627), HDD.B(38679), HDD.B(7101)},
         {HDD.B(1148636), HDD.B(38690), HDD.B(7101)},
         {HDD.B(1148645), HDD.B(38701), HDD.B(7101)},
         {HDD.B(1148654), HDD.B(38712), HDD.B(7101)},
         {HDD.B(1148663), HDD.B(38723), HDD.B(7101)},
         {HDD.B(1148672), HDD.B(38734), HDD.B(7101)},
         {HDD.B(38916), HDD.B(39087), HDD.B(7101)},
         {HDD.B(38925), HDD.B(39087), HDD.B(7101)},
         {HDD.B(38934), HDD.B(39105), HDD.B(7101)},
         {HDD.B(38943), HDD.B(39114), HDD.B(7101)},
         {HDD.B(38952), HDD.B(39123), HDD.B(7101)},
         {HDD.B(38961), HDD.B(39132), HDD.B(7101)},
         {HDD.B(38970), HDD.B(39141), HDD.B(7101)},
         {HDD.B(38979), HDD.B(39150), HDD.B(7101)},
         {HDD.B(38988), HDD.B(39159), HDD.B(7101)},
         {HDD.B(38999), HDD.B(39170), HDD.B(7101)},
         {HDD.B(39010), HDD.B(39181), HDD.B(7101)},
         {HDD.B(39021), HDD.B(39192), HDD.B(7101)},
         {HDD.B(39032), HDD.B(39203), HDD.B(7101)},
         {HDD.B(39043), HDD.B(39214), HDD.B(7101)},
         {HDD.B(39054), HDD.B(39225), HDD.B(7101)},
         {HDD.B(39065), HDD.B(39236), HDD.B(7101)},
         {HDD.B(39076), HDD.B(39247), HDD.B(7101)},
         {HDD.B(1148681), HDD.B(39258), HDD.B(7101)},
         {HDD.B(1148690), HDD.B(39269), HDD.B(7101)},
         {HDD.B(1148699), HDD.B(39280), HDD.B(7101)},
         {HDD.B(1148708), HDD.B(39291), HDD.B(7101)},
         {HDD.B(1148717), HDD.B(39302), HDD.B(7101)},
         {HDD.B(1148726), HDD.B(39313), HDD.B(7101)},
         {HDD.B(1148735), HDD.B(39324), HDD.B(7101)},
         {HDD.B(1148744), HDD.B(39335), HDD.B(7101)},
         {HDD.B(1148753), HDD.B(39346), HDD.B(7101)},
         {HDD.B(1148762), HDD.B(39357), HDD.B(7101)},
         {HDD.B(1148771), HDD.B(39368), HDD.B(7101)},
         {HDD.B(1148780), HDD.B(39379), HDD.B(7101)},
         {HDD.B(1148789), HDD.B(39390), HDD.B(7101)},
         {HDD.B(1148798), HDD.B(39401), HDD.B(7101)},
         {HDD.B(1148807), HDD.B(39412), HDD.B(7101)},
         {HDD.B(1148816), HDD.B(39423), HDD.B(7101)},
         {HDD.B(1148825), HDD.B(39434), HDD.B(7101)},
         {HDD.B(1148834), HDD.B(39445), HDD.B(7101)},
         {HDD.B(1148843), HDD.B(39456), HDD.B(7101)},
         {HDD.B(1148852), HDD.B(39467), HDD.B(7101)},
         {HDD.B(1148861), HDD.B(39478), HDD.B(7101)},
         {HDD.B(1148870), HDD.B(39489), HDD.B(7101)},
         {HDD.B(1148879), HDD.B(39500), HDD.B(7101)},
         {HDD.B(18154), HDD.B(18163), HDD.B(7101)},
         {HDD.B(18174), HDD.B(18183), HDD.B(7101)},
         {HDD.B(1148888), HDD.B(39511), HDD.B(7101)},
         {HDD.B(1148897), HDD.B(39522), HDD.B(7101)},
         {HDD.B(1148906), HDD.B(1148915), HDD.B(7101)},
         {HDD.B(39651), HDD.B(39739), HDD.B(7101)},
         {HDD.B(39662), HDD.B(39750), HDD.B(7101)},
         {HDD.B(39673), HDD.B(39750), HDD.B(7101)},
         {HDD.B(39684), HDD.B(39772), HDD.B(7101)},
         {HDD.B(39695), HDD.B(39783), HDD.B(7101)},
         {HDD.B(39706), HDD.B(39794), HDD.B(7101)},
         {HDD.B(39717), HDD.B(39805), HDD.B(7101)},
         {HDD.B(39728), HDD.B(39816), HDD.B(7101)},
         {HDD.B(1148926), HDD.B(1148935), HDD.B(483)},
         {HDD.B(1148948), HDD.B(1148957), HDD.B(483)},
         {HDD.B(1148968), HDD.B(1148977), HDD.B(483)},
         {HDD.B(1148990), HDD.B(37270), HDD.B(483)},
         {HDD.B(1148999), HDD.B(37281), HDD.B(483)},
         {HDD.B(1149008), HDD.B(37292), HDD.B(483)},
         {HDD.B(1149017), HDD.B(1149026), HDD.B(483)},
         {HDD.B(1149037), HDD.B(37303), HDD.B(483)},
         {HDD.B(10698), HDD.B(18285), HDD.B(483)},
         {HDD.B(1149046), HDD.B(8268), HDD.B(7101)},
         {HDD.B(1149055), HDD.B(8309), HDD.B(7101)},
         {HDD.B(18438), HDD.B(18447), HDD.B(981156)},
         {HDD.B(18458), HDD.B(18467), HDD.B(981156)},
         {HDD.B(1149064), HDD.B(41030), HDD.B(981156)},
         {HDD.B(1149073), HDD.B(41041), HDD.B(981156)},
         {HDD.B(18298), HDD.B(18307), HDD.B(981156)},
         {HDD.B(18318), HDD.B(18327), HDD.B(981156)},
         {HDD.B(18338), HDD.B(18347), HDD.B(981156)}
      };

      /// <summary>
      /// Maps a class number to a percentage rate. The PQ tests on 10.1, 43.1 and 43.2 must come
      /// before the cast, because (int) turns them into 10 or 43. For example, 43.2 gives 50 here,
      /// while 43 itself reaches case 43 and gives 30.
      /// </summary>
      double ClassRate(double classNumber) {
         if(PQ(classNumber,10.1) || PQ(classNumber,43.1)) {
            return 30;
         }
      
         if(PQ(classNumber,43.2)) {
            return 50;
         }
      
         // The cast truncates toward zero, so 43.7 becomes 43 and gets that case's rate of 30, and
         // 1.5 becomes 1 and gets 4.
         int wholeClass = (int)classNumber;
         switch(wholeClass) {
         case 1:
            return 4;
         case 2:
         case 4:
            return 6;
         case 3:
         case 26:
            return 5;
         case 5:
         case 6:
            return 10;
         case 7:
            return 15;
         case 8:
            return 20;
         case 9:
         case 39:
         case 41:
         case 44:
            return 25;
         case 10:
         case 28:
         case 38:
         case 40:
         case 43:
         case 46:
            return 30;
         case 11:
            return 35;
         case 12:
         case 13:
         case 14:
         case 23:
         case 25:
         case 27:
         case 34:
            return 100;
         case 16:
            return 40;
         case 17:
            return 8;
         case 18:
            return 60;
         case 20:
            return 20;
         case 21:
         case 22:
         case 29:
            return 50;
         case 30:
            return 40;
         case 31:
            return 5;
         case 32:
            return 10;
         case 42:
            return 12;
         case 33:
         case 37:
            return 15;
         case 35:
            return 7;
         case 45:
            return 45;
         case 50:
            return 55;
         }
         // Whole numbers with no case, such as 15, 19 or 24, get a rate of 0. Every entry in
         // ComputeClassSchedule's classNumbers list has a non-zero rate.
         return 0;
      }

      /// <summary>
      /// Adds up each of the amounts S, T, U, V, FB and GB whose paired class column (C, D, E, F,
      /// X, Y) equals classNumber, and hands the sum to ER for this line. For example, C = 8 and X
      /// = 8 with S = 1000 and FB = 200 give 1200 for class 8. The comparison is exact double
      /// equality. The amounts must already be set by ComputeClassSchedule.
      /// </summary>
      void SumClassAdditions(TaxDataRep.FTC classRow, double classNumber, int line) {
         double total = 0;
         if(classRow.C == classNumber) {
            total += classRow.S;
         }
         if(classRow.D == classNumber) {
            total += classRow.T;
         }
         if(classRow.E == classNumber) {
            total += classRow.U;
         }
         if(classRow.F == classNumber) {
            total += classRow.V;
         }
         if(classRow.X == classNumber) {
            total += classRow.FB;
         }
         if(classRow.Y == classNumber) {
            total += classRow.GB;
         }
         ER(HDD.B(26267), HDD.B(46804) + line , total);
      }

      /// <summary>
      /// Works like SumClassAdditions for disposals: it adds QB, RB, BC and CC wherever IB, JB, TB
      /// or UB equals classNumber, and passes the sum to ER under the disposals base name.
      /// </summary>
      void SumClassDisposals(TaxDataRep.FTC classRow, double classNumber, int line) {
         double total = 0;
         if(classRow.IB == classNumber) {
            total += classRow.QB;
         }
         if(classRow.JB == classNumber) {
            total += classRow.RB;
         }
         if(classRow.TB == classNumber) {
            total += classRow.BC;
         }
         if(classRow.UB == classNumber) {
            total += classRow.CC;
         }
         ER(HDD.B(26267), HDD.B(46809) + line , total);
      }

      /// <summary>
      /// Fills a six-line class schedule and the expense totals. It first derives the per-item
      /// amounts on the FTC row. A first pass gives each line's class its additions, disposals and
      /// rate. A second pass computes each line's balances, lowers claims above the allowed
      /// maximum, and works out what remains. The claim total and the other expense sums end up in
      /// scheduleRow.FF and JF.
      /// </summary>
      void ComputeClassSchedule() {
         TaxDataRep.ETC expenseRow = ((DataRow)IJU.B(J.JD).Rows[K]) as TaxDataRep.ETC;
         TaxDataRep.FTC classRow = ((DataRow)HJU.B(J.JD).Rows[K]) as TaxDataRep.FTC;
         // These are the class numbers a line may name. Their order only fixes each class's slot
         // in classDone.
         double [] classNumbers = {1,2,3,4,5,6,7,8,9,10,10.1,11,12,13,14,16,17,18,20,21,22,23,25,26,27,28,29,30,31,32,33,34,35,37,38,39,40,41,42,43,43.1,43.2,44,45,46,50};

         // These FR results are the amounts that SumClassAdditions and SumClassDisposals add up,
         // so they must be assigned before the loop over lines.
         classRow.S = FR(classRow.K,classRow.O);
         classRow.T = FR(classRow.L,classRow.P);
         classRow.U = FR(classRow.M,classRow.Q);
         classRow.V = FR(classRow.N,classRow.R);
         // W, HB, SB and DC are plain sums of the pairs computed just above them.
         classRow.W = classRow.S + classRow.T + classRow.U + classRow.V;
         classRow.FB = FR(classRow.BB,classRow.DB);
         classRow.GB = FR(classRow.CB,classRow.EB);
         classRow.HB = classRow.FB + classRow.GB;
         classRow.QB = FR(classRow.MB,classRow.OB);
         classRow.RB = FR(classRow.NB,classRow.PB);
         classRow.SB = classRow.QB + classRow.RB;
         classRow.BC = FR(classRow.XB,classRow.ZB);
         classRow.CC = FR(classRow.YB,classRow.AC);
         classRow.DC = classRow.BC + classRow.CC;

         // Marks classes already given to a line. A class named on two lines is handled only on
         // the first, because that line already receives every amount for the class. The later
         // line's additions, disposals and rate are not written here and keep their stored values.
         bool [] classDone = new bool[classNumbers.Length];

         int line = 0;
         for(line = 0;line < classNumbers.Length; line++) {
            classDone[line] = false;
         }

         for(line = 1;line < 7;line++) {
            double classNumber = IQ(HDD.B(26267),HDD.B(46794)+line);
            // A number outside classNumbers matches no entry, so that line's additions, disposals
            // and rate are left untouched.
            if(LQ(classNumber)) {
               for(int index = 0;index < classNumbers.Length; index++) {
                  // The exact comparison means a typed 10.1 matches the 10.1 entry, not the 10
                  // entry.
                  if(classDone[index] == false && classNumber == classNumbers[index]) {
                     classDone[index] = true;
                     SumClassAdditions(classRow,classNumber,line);
                     SumClassDisposals(classRow,classNumber,line);
                     ER(HDD.B(26267), HDD.B(46829)+line , ClassRate(classNumber));
                  }
               }
            }
         }

         // When this table is null, the cap on claims below is skipped and each claim stays as
         // stored.
         DataTable scheduleTable = J.MD(HDD.B(26267));

         // This second pass must follow the first, because it reads the additions, disposals and
         // rate that the first pass wrote.
         for(line = 1;line < 7;line++) {
            double opening = IQ(HDD.B(26267),HDD.B(46799)+line);
            double additions = IQ(HDD.B(26267),HDD.B(46804)+line);
            double disposals = IQ(HDD.B(26267),HDD.B(46809)+line);
            // The balance is opening plus additions minus disposals; for example, 10000 + 4000 -
            // 1000 gives 13000.
            ER(HDD.B(26267), HDD.B(46814)+line,opening+additions-disposals);
            // Half of the FR result is stored in its own column and combined with the balance via
            // FR to form the amount the rate applies to.
            double netAdditions = FR(additions,disposals);
            ER(HDD.B(26267), HDD.B(46819)+line,netAdditions/2);
            ER(HDD.B(26267), HDD.B(46824)+line,FR(IQ(HDD.B(26267),HDD.B(46814)+line),netAdditions/2));
            // The maximum claim is that amount times the line's rate as a percent; for example,
            // 12000 at rate 30 allows 3600.
            double maxClaim = IQ(HDD.B(26267),HDD.B(46824)+line) * IQ(HDD.B(26267),HDD.B(46829)+line) / 100;
            if(scheduleTable != null) {
               // A claim above the maximum is lowered by writing straight into row 0 of the table.
               // A claim at or below it is kept, so this step never raises a claim.
               if(maxClaim < IQ(HDD.B(26267),HDD.B(46834)+line)) {
                  scheduleTable.Rows[0][HDD.B(46834)+line] = maxClaim;
               }
            }
            // The remainder is the balance less the claim read again at this point, so it follows
            // any lowering done just above.
            ER(HDD.B(26267), HDD.B(40587)+line,IQ(HDD.B(26267),HDD.B(46814)+line)-IQ(HDD.B(26267),HDD.B(46834)+line));
         }
         // Sums the claims of all six lines, including lines whose class was not recognised.
         double totalClaim = 0;
         for(int claimLine = 1;claimLine < 7;claimLine++) {
            totalClaim += IQ(HDD.B(26267),HDD.B(46834)+claimLine);
         }
         expenseRow.DB = totalClaim;
      
         // WC and XC are amounts times percents; for example, SC 2000 with UC 50 gives WC 1000.
         expenseRow.WC = expenseRow.SC * expenseRow.UC / 100;
         expenseRow.XC = expenseRow.TC * expenseRow.VC / 100;
         expenseRow.AD = expenseRow.WC + expenseRow.XC;
         expenseRow.JD = expenseRow.BD + expenseRow.CD + expenseRow.DD + expenseRow.ED + expenseRow.FD + expenseRow.GD + expenseRow.HD + expenseRow.ID;
         expenseRow.LD = expenseRow.JD + expenseRow.KD;


         // The (int) cast drops the fraction of the FR result, so 1234.9 becomes 1234.
         scheduleRow.FF = (int)FR(expenseRow.AD + expenseRow.DB , expenseRow.HD);
      
         scheduleRow.JF = (int)expenseRow.LD;
      }

      /// <summary>
      /// Recalculates the whole record and returns HDD.B(1655) on both of its return paths. The
      /// date parts must be normalised first, the income and schedule sums must precede
      /// ComputeClassSchedule, and ComputeTaxableTotals needs KC. ET runs last.
      /// </summary>
      public override string FN() {
         // Without all three rows nothing is calculated, and the return value is the same as on
         // success.
         if(mainRow == null || incomeRow == null || scheduleRow == null) {
            return HDD.B(1655);
         }
      
         string part = JQ(mainRow,HDD.B(37155));
         // A two-character part over 12, such as 13, calls J.GF and empties MB, while 07 parses to
         // 7 and is kept. A one-character part gets HDD.B(434) prefixed, and an empty part is left
         // as it is.
         if(part.Length == 2) {
            try {
               int number = int.Parse(part);
               if(number > 12) {
                  J.GF(SZB.C,TZB.M,HDD.B(483),HDD.B(15355));
                  mainRow.MB = "";
               }
            } catch(Exception) {
               mainRow.MB = "";
            }
         } else if(part.Length == 1) {
            mainRow.MB = HDD.B(434) + mainRow.MB;
         }
      
         // The day part follows the same rule with 31 as the limit. The limit does not depend on
         // the month, so a day of 31 passes here for any month.
         part = JQ(mainRow,HDD.B(37168));
         if(part.Length == 2) {
            try {
               int number = int.Parse(part);
               if(number > 31) {
                  J.GF(SZB.C,TZB.M,HDD.B(483),HDD.B(1147875));
                  mainRow.NB = "";
               }
            } catch(Exception) {
               mainRow.NB = "";
            }
         } else if(part.Length == 1) {
            mainRow.NB = HDD.B(434) + mainRow.NB;
         }

      
         // The end date's month and day go through the same checks, writing to PB and QB.
         string endPart = JQ(mainRow,HDD.B(37194));
         if(endPart.Length == 2) {
            try {
               int number = int.Parse(endPart);
               if(number > 12) {
                  J.GF(SZB.C,TZB.M,HDD.B(483),HDD.B(15355));
                  mainRow.PB = "";
               }
            } catch(Exception) {
               mainRow.PB = "";
            }
         } else if(endPart.Length == 1) {
            mainRow.PB = HDD.B(434) + mainRow.PB;
         }
      
         endPart = JQ(mainRow,HDD.B(37205));
         if(endPart.Length == 2) {
            try {
               int number = int.Parse(endPart);
               if(number > 31) {
                  J.GF(SZB.C,TZB.M,HDD.B(483),HDD.B(1147875));
                  mainRow.QB = "";
               }
            } catch(Exception) {
               mainRow.QB = "";
            }
         } else if(endPart.Length == 1) {
            mainRow.QB = HDD.B(434) + mainRow.QB;
         }
      
         int index;
         int total = 0;
         mainRow.RC = JQ(Q,HDD.B(17108))+HDD.B(371)+JQ(Q,HDD.B(17127));
         // The bound 1+28 makes index run from 1 to 28, so 28 KQ values are summed.
         for(index = 1; index < 1+28; index++) {
            total += KQ(HDD.B(26252),HDD.B(23205) +index );
         }
         incomeRow.ID = total;
      
         total = incomeRow.BE;
         total += incomeRow.CE;
         incomeRow.DE = total + incomeRow.JD + incomeRow.KD + incomeRow.LD + incomeRow.MD + incomeRow.ND + incomeRow.OD + incomeRow.PD + incomeRow.QD + incomeRow.RD + incomeRow.SD + incomeRow.TD + incomeRow.UD + incomeRow.VD;
         // EE, the income total, is copied into R.EC and mainRow.VB, which the steps below use as
         // the income figure.
         incomeRow.EE = incomeRow.ID + incomeRow.DE;
      
         R.EC = mainRow.VB = incomeRow.EE;
         total = 0;
         // Sums suffixes 1 to 14 of the HDD.B(8294) group into TB.
         for(index = 1; index < 1+14; index++) {
            total += KQ(HDD.B(8294),HDD.B(23205) +index );
         }
         scheduleRow.TB = total;
         total = 0;
         // Starts at 2, so suffixes 2 to 17 (16 values) are summed.
         for(index = 2; index < 2+16; index++) {
            total += KQ(HDD.B(8294),HDD.B(1147880) +index );
         }
         scheduleRow.GE = total + scheduleRow.UB + scheduleRow.VB + scheduleRow.WB + scheduleRow.XB + scheduleRow.YB + scheduleRow.AC + scheduleRow.ZB + scheduleRow.BC + scheduleRow.CC + scheduleRow.DC + scheduleRow.EC + scheduleRow.GC + scheduleRow.FC;

         // This call must come after the sums above and before IF, which adds the JF it sets. FF,
         // also set there, is part of KG below.
         ComputeClassSchedule();
         scheduleRow.IF = scheduleRow.JF + scheduleRow.KF;
      
         total = 0;
         // Sums suffixes 1 to 8.
         for(index = 1; index < 1+8; index++) {
            total += KQ(HDD.B(8294),HDD.B(1147887) +index );
         }
         scheduleRow.KG = total+scheduleRow.HE + scheduleRow.IE + scheduleRow.JE + scheduleRow.KE + scheduleRow.LE + scheduleRow.ME + scheduleRow.NE + scheduleRow.OE + scheduleRow.PE + scheduleRow.QE + scheduleRow.RE + scheduleRow.SE + scheduleRow.TE + scheduleRow.UE + scheduleRow.VE + scheduleRow.WE + scheduleRow.XE + scheduleRow.YE + scheduleRow.ZE + scheduleRow.AF + scheduleRow.BF + scheduleRow.CF + scheduleRow.DF + scheduleRow.EF + scheduleRow.FF + scheduleRow.GF + scheduleRow.HF + scheduleRow.IF;
      
         // LG, the expense total, combines TB, GE and KG. It is copied to mainRow.XB and
         // subtracted from the income VB.
         scheduleRow.LG = scheduleRow.TB + scheduleRow.GE + scheduleRow.KG;
         mainRow.XB = scheduleRow.LG;
         // For example, VB 50000 and XB 30000 give AC and YB of 20000, and CC then subtracts BC
         // from that.
         mainRow.AC = mainRow.YB = mainRow.VB - mainRow.XB;
         mainRow.CC = mainRow.AC - mainRow.BC;
         mainRow.FC = mainRow.DC + mainRow.EC;
      
         mainRow.GC = mainRow.CC + mainRow.FC;
      
         // A non-zero CD acts as a percent: GC 20000 with CD 60 gives HC = IC = 12000, truncated
         // by the cast. With CD 0, all of GC goes to IC and HC is 0.
         if(mainRow.CD == 0) {
            mainRow.HC = 0;
            mainRow.IC = mainRow.GC;
         } else {
            mainRow.HC = (int) (mainRow.GC * mainRow.CD / 100);
            mainRow.IC = mainRow.HC;
         }
         mainRow.KC = mainRow.IC + mainRow.JC;
      
         // Must follow KC, and leaves ZG on scheduleRow, which LC takes with its fraction dropped.
         ComputeTaxableTotals(mainRow.KC);
         mainRow.LC = (int)scheduleRow.ZG;
         // When LQ holds for KC and NQ for VB, WB becomes 1 instead of a copy of VB. NC and ZB
         // below follow the same pattern with their own pairs of values.
         if(LQ(mainRow.KC) && NQ(mainRow.VB)) {
            mainRow.WB = 1;
         } else {
            mainRow.WB = mainRow.VB;
         }

         if(NQ(mainRow.KC) && LQ(mainRow.VB)) {
            mainRow.NC = 1;
         } else {
            mainRow.NC = mainRow.KC;
         }

         if(NQ(mainRow.YB) && LQ(mainRow.VB)) {
            mainRow.ZB = 1;
         } else {
            mainRow.ZB = mainRow.YB;
         }
         
         // calc is LC's magnitude, capped at 15000. LC is replaced by minus abs_recalc only when
         // calc exceeds abs_recalc, so LC can only become less negative here. MC is 0 unless that
         // flag is set and LC is negative.
         mainRow.MC = 0;
         if(mainRow.LC < 0) {
            if(IR(mainRow,HDD.B(37314))) {
               double calc;
               calc = -mainRow.LC;
               
               if(calc > 15000) {
                  calc = 15000;
               }
               double abs_recalc = 2500 + FR(calc,2500) * 0.5;
               if(calc > abs_recalc) {
                  mainRow.LC = (int)(-abs_recalc);
               }
               mainRow.MC = -mainRow.KC;
            }
         }
         ET();
         return HDD.B(1655);
      }

      /// <summary>
      /// Puts amount in SG and TG in 0. When both full dates have 8 characters and the scheduleRow
      /// flag is set, it sets TG from amount and a ratio built from the period and the year. It
      /// then builds UG, WG, PG, RG and ZG. An exception from parsing or from building a DateTime
      /// leaves TG at 0.
      /// </summary>
      void ComputeTaxableTotals(double amount) {
         scheduleRow.TG = 0;
         scheduleRow.SG = amount;


         // The parts are joined as a 4-digit year, 2-digit month and 2-digit day, 8 characters in
         // all, matching the Substring offsets below.
         string start = JQ(mainRow,HDD.B(37140)) + JQ(mainRow,HDD.B(37155)) + JQ(mainRow,HDD.B(37168));
         string end = JQ(mainRow,HDD.B(37181)) + JQ(mainRow,HDD.B(37194)) + JQ(mainRow,HDD.B(37205));

         // MG is summed from BB, CB and DB only when both NF and PF return false; otherwise it
         // keeps its stored value.
         if(mainRow.NF() == false && mainRow.PF() == false && mainRow.PF() == false) {
            scheduleRow.MG = mainRow.BB + mainRow.CB + mainRow.DB;
         }

         if(start.Length == 8 && end.Length == 8 && IR(scheduleRow,HDD.B(17209))) {
            int syear = -1;
            int smonth = -1;
            int sdate = -1;

            int eyear = -1;
            int emonth = -1;
            int edate = -1;

            try {
               syear = Convert.ToInt32(start.Substring(0,4));
               smonth = Convert.ToInt32(start.Substring(4,2));
               sdate = Convert.ToInt32(start.Substring(6,2));
            
               eyear = Convert.ToInt32(end.Substring(0,4));
               emonth = Convert.ToInt32(end.Substring(4,2));
               edate = Convert.ToInt32(end.Substring(6,2));

               // new DateTime throws on an impossible date, such as day 31 in a 30-day month that
               // FN let through. The catch below absorbs it.
               DateTime tstart = new DateTime(syear,smonth,sdate);
               DateTime tend = new DateTime(eyear,emonth,edate);

               DateTime ystart = new DateTime(ZJC.B,1,1);
               DateTime yend = new DateTime(ZJC.B,12,31);

               // Only a period ending before the last day of year ZJC.B gets a TG amount;
               // otherwise VG is set to 0 and TG stays 0.
               if(tend < yend) {
                  // alldays is TR.YT unless the period starts after the first day of the year, in
                  // which case it is the period's own length in days.
                  int alldays = TR.YT;
                  if(tstart > ystart) {
                     TimeSpan val = tend - tstart;
                     alldays = (int)val.TotalDays;
                  }

               if(tend < yend) {
                     TimeSpan val = yend-tend;
                     int rest = (int)val.TotalDays;
                     // For example, a 100-day period ending 91 days before year end gives a maxmin
                     // of 0.91, which is passed with amount to GR.
                     double maxmin = (double)rest / alldays;
                     scheduleRow.TG = GR(amount,maxmin);
                  }
               } else {
                  scheduleRow.VG = 0;
               }
            } catch(Exception ) {
            }
         } else {
            scheduleRow.VG = 0;
         }
         
         scheduleRow.SG = amount;
         // UG adds TG on top of amount, and WG subtracts VG, which the branches above may have set
         // to 0.
         scheduleRow.UG = scheduleRow.TG + scheduleRow.SG;
         scheduleRow.WG = scheduleRow.UG - scheduleRow.VG;
         scheduleRow.PG = scheduleRow.NG + scheduleRow.OG;
         scheduleRow.RG = scheduleRow.PG - scheduleRow.QG;
         // FN reads ZG back as LC, so it must be the last value set here.
         scheduleRow.ZG = scheduleRow.RG + scheduleRow.WG;
      }
   
      /// <summary>
      /// False only when NQ holds for both EE and LG, the same test that makes IN return no
      /// messages and RN write nothing. It reads the values left by the last FN run.
      /// </summary>
      public override bool GN {
         get {
            bool val = !(NQ(incomeRow.EE) && NQ(scheduleRow.LG));
            return val;
         }
      }

      /// <summary>
      /// Builds the messages in a fixed order and assigns nothing on the rows itself. Each check
      /// adds at most one message, except PR, the holder-number checks and the holder percent
      /// checks.
      /// </summary>
      protected override StringCollection IN {
         get {
            StringCollection messages = new StringCollection();
            if(NQ(incomeRow.EE) && NQ(scheduleRow.LG)) {
               return messages;
            }

            // Only two values are accepted. An equal to HDD.B(483) goes on to the GF, HF, DC and
            // EC test, because reaching the else branch means the value is one of the two and not
            // HDD.B(486).
            if(JQ(mainRow,HDD.B(37216)).Equals(HDD.B(483)) == false &&
               JQ(mainRow,HDD.B(37216)).Equals(HDD.B(486)) == false) {
               messages.Add(VZB.H(TZB.YE));
            } else if(JQ(mainRow,HDD.B(37216)).Equals(HDD.B(486)) == false) {
               if(LQ(scheduleRow.GF) || LQ(scheduleRow.HF) || LQ(mainRow.DC) || LQ(mainRow.EC)) {
                  messages.Add(VZB.I(TZB.NI,HDD.B(981130)));
               }
            }

            if(JQ(mainRow,HDD.B(37125)).Equals(HDD.B(1147896)) == false) {
               if(JQ(mainRow,HDD.B(37125)).Equals(HDD.B(6087)) == false) {
                  messages.Add(VZB.H(TZB.ZE));
               }
            }

            string startDate = JQ(mainRow,HDD.B(37140)) + JQ(mainRow,HDD.B(37155)) + JQ(mainRow,HDD.B(37168));
            string endDate = JQ(mainRow,HDD.B(37181)) + JQ(mainRow,HDD.B(37194)) + JQ(mainRow,HDD.B(37205));
            PR(messages,
               startDate,
               endDate,
               IR(mainRow,HDD.B(17220)),
               HDD.B(981130));

            // The start year part must equal ZJC.C exactly.
            if(JQ(mainRow,HDD.B(37181)).Equals(ZJC.C) == false) {
               messages.Add(VZB.I(TZB.XE,HDD.B(981130)));
            }
            string code = YQ(JQ(mainRow,HDD.B(37027)));
            
            if(code.Equals(HDD.B(8849) )) {
               messages.Add(VZB.H(TZB.BF));
            } else if(YQ(code).Equals(YQ(JQ(HDD.B(437),HDD.B(5373)))) == false) {
               messages.Add(VZB.H(TZB.DF));
            }
            // QC is checked only when RI is false and QC is non-empty, so an empty QC adds no
            // message. RN writes QC only when it is exactly 9 characters.
            if(mainRow.RI() == false && mainRow.QC.Length > 0) {
               if(mainRow.QC.Length != 9 || RR.BQ(mainRow.QC) == false) {
                  messages.Add(VZB.I(TZB.IJ,HDD.B(981130)));
               }
            }

            // An empty first field or a second field that is not exactly 6 characters gives one
            // message. Only a 6-character value goes on to UQ and then VQ, and only the first
            // failing check adds a message.
            if(JQ(mainRow,HDD.B(37061)).Length == 0 ||
               JQ(mainRow,HDD.B(37095)).Length != 6) {
               messages.Add(VZB.I(TZB.WB,HDD.B(981130)));
            } else if(UQ(JQ(mainRow,HDD.B(37095))) == false) {
               messages.Add(VZB.I(TZB.IF,HDD.B(981130)));
            } else if(VQ(JQ(mainRow,HDD.B(37095))) == false) {
               messages.Add(VZB.I(TZB.VF,HDD.B(981130)));
            }
         
            if(JQ(mainRow,HDD.B(17229)).Length == 0 || ZS(JQ(mainRow,HDD.B(17229))) == false) {
               string label = VZB.E ? HDD.B(1147901) : HDD.B(1147994);
               messages.Add(VZB.J(TZB.T,HDD.B(981130),label));
            }

            string value = JQ(mainRow,HDD.B(37007));
            if(value.Length > 0 && WQ(value) == false) {
               messages.Add(VZB.H(TZB.CF));
            }

            if(mainRow.JF() || mainRow.Z.Trim().Equals(HDD.B(434)) || mainRow.Z.Trim().Length == 0 ) {
               messages.Add(VZB.H(TZB.HF));
            }

            // The second field is checked only when the first equals HDD.B(2120), so an invalid
            // first value gives a single message.
            value = JQ(mainRow,HDD.B(36985));
            if(value.Equals(HDD.B(2120)) == false &&
               value.Equals(HDD.B(476)) == false) {
               messages.Add(VZB.H(TZB.FF));
            }
            if(value.Equals(HDD.B(2120))) {
               value = JQ(mainRow,HDD.B(36996));
               if(value.Equals(HDD.B(2120)) == false &&
                  value.Equals(HDD.B(476)) == false) {
                  messages.Add(VZB.H(TZB.FF));
               }
            }
            int shareholder;
            // Stops at the first of holders 1 to 5 that has one field filled and the other empty,
            // so at most one message is added however many holders are incomplete.
            for(shareholder = 0; shareholder < 5; shareholder++) {
               if(JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(shareholder + 1) + HDD.B(827260)).Length > 0) {
                  if(JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(shareholder + 1) + HDD.B(827271)).Length == 0) {
                     messages.Add(VZB.H(TZB.EF));
                     break;
                  }
               }
            }

            // In this block a holder counts as present by its HDD.B(827271) field, and the block
            // runs only when the field equals HDD.B(6087).
            if(JQ(mainRow,HDD.B(37125)).Equals(HDD.B(6087))) {
               bool anyHolder = false;
               bool[] hasHolder = new bool[5];
               int holder;
               for(holder = 0; holder < 5; holder++) {
                  if(JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(holder + 1) + HDD.B(827271)).Length > 0) {
                     hasHolder[holder] = true;
                     anyHolder = true;
                  } else {
                     hasHolder[holder] = false;
                  }
               }
               if(anyHolder == false) {
                  messages.Add(VZB.J(TZB.XF,HDD.B(981130),HDD.B(486)));
               } else {
                  // ownNumber is Q.B as text, and it is compared with each 8-character holder
                  // number.
                  string ownNumber = Convert.ToString(Q.B);
                  double totalPercent = mainRow.CD;
                  for(holder = 0; holder < 5; holder++) {
                     string holderIndex = Convert.ToString(holder + 1);
                     double percent = IQ(HDD.B(1618),HDD.B(6087) + holderIndex + HDD.B(1148079));

                     if(hasHolder[holder]) {
                        string holderNumber = JQ(HDD.B(1618),HDD.B(6087) + holderIndex + HDD.B(19537));
                        if(holderNumber.Length == 8) {
                           if(holderNumber.Equals(ownNumber)) {
                              messages.Add(VZB.J(TZB.AG,HDD.B(981130),holderNumber));
                           }
                          if(WQ(holderNumber) == false) {
                             messages.Add(VZB.J(TZB.ZF,HDD.B(981130),JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(holder + 1) + HDD.B(827271))));
                          }
                           // Each earlier holder with the same number adds its own message, so a
                           // number shared by three holders gives one message on the second and
                           // two on the third.
                           for(int previous = 0; previous < holder; previous++) {
                              string previousIndex = Convert.ToString(previous+1);
                              string previousNumber = JQ(HDD.B(1618),HDD.B(6087) + previousIndex + HDD.B(19537));
                              if(holderNumber.Equals(previousNumber) || holderNumber.Equals(ownNumber)) {
                                 messages.Add(VZB.J(TZB.AG,HDD.B(981130),holderNumber));
                              }
                           }
                        }
                        if(NQ(percent)) {
                           messages.Add(VZB.J(TZB.BG,HDD.B(981130),JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(holder + 1) + HDD.B(827271))));
                        }
                     }
                     // Every holder's percent is added, present or not, on top of the row's own
                     // CD.
                     totalPercent += percent;
                  }
                  // The total must fall strictly between 99.99 and 100.01, so a double sum such as
                  // 33.33 + 33.33 + 33.34 passes even when it is slightly off 100.
                  if(totalPercent > 99.99 && totalPercent < 100.01) {
                  } else {
                     messages.Add(VZB.I(TZB.CG,HDD.B(981130)));
                  }
               }
            }
            return messages;
         }
      }
      /// <summary>
      /// Writes lines to A, each ending in char 13, adds 1 to B for every line and returns the new
      /// B. C supplies the sequence number on the first line. When NQ holds for both EE and LG,
      /// nothing is written and B comes back unchanged.
      /// </summary>
      public override int RN(System.IO.StreamWriter A, int B, int C) {
         char ENDMARKER = Convert.ToChar(13);
         string name;
         string sequence = Convert.ToString(C);

         int recordType = 6;
         if(NQ(incomeRow.EE) && NQ(scheduleRow.LG)) {
            return B;
         }

         // J.QD is held at true only for this FN call, so the values written below are freshly
         // calculated, and the caller's setting is put back afterwards.
         bool savedFlag = J.QD;
         J.QD = true;
         FN();
         J.QD = savedFlag;
      
         A.Write(HDD.B(10319) + sequence + ENDMARKER);
         B++;
         A.Write(HDD.B(10348) + ENDMARKER);
         B++;
         string text;
      
         // The three parts are joined and written only when the result is non-empty.
         text = JQ(mainRow,HDD.B(36380)) + JQ(mainRow,HDD.B(36387)) + JQ(mainRow,HDD.B(36394));
         if(text.Length > 0) {
            A.Write(HDD.B(10361) + text + ENDMARKER);
            B++;
         }
      
         A.Write(HDD.B(10376) + JQ(mainRow,HDD.B(17229)) + ENDMARKER);
         B++;
      
         if(mainRow.RI() == false) {
            if(mainRow.QC.Length == 9) {
               A.Write(HDD.B(10391) + mainRow.QC + ENDMARKER);
               B++;
            }
         }
      
         text = JQ(mainRow,HDD.B(37140)) + JQ(mainRow,HDD.B(37155)) + JQ(mainRow,HDD.B(37168));
         A.Write(HDD.B(10421) + text + ENDMARKER);
         B++;
      
         text = JQ(mainRow,HDD.B(37181)) + JQ(mainRow,HDD.B(37194)) + JQ(mainRow,HDD.B(37205));
         A.Write(HDD.B(10438) + text + ENDMARKER);
         B++;
      
         // An empty name becomes HDD.B(371), and a name longer than 30 characters is cut to its
         // first 30.
         name = JQ(mainRow,HDD.B(37044));
         if(name.Length == 0) {
            name = HDD.B(371);
         } else if(name.Length > 30) {
            name = name.Substring(0,30);
         }
         A.Write(HDD.B(10455) + name + ENDMARKER);
         B++;
      
         try {
            // The conditions match those IN accepts before its UQ and VQ checks: a non-empty first
            // field and a 6-character second field. The name is upper-cased and cut to 30.
            if(JQ(mainRow,HDD.B(37061)).Length > 0 ) {
               if(JQ(mainRow,HDD.B(37095)).Length == 6) {
                  String upperName = JQ(mainRow,HDD.B(37061)).ToUpper();
                  if(upperName.Length > 30) {
                     upperName = upperName.Substring(0,30);
                  }
                  A.Write(HDD.B(6922) + upperName + HDD.B(1544) + JQ(mainRow,HDD.B(37095)) + ENDMARKER);
                  B++;
               }
            }
         } catch(Exception) {
         }
         A.Write(HDD.B(10481) + JQ(mainRow,HDD.B(37216))+ ENDMARKER);
         B++;
      
         A.Write(HDD.B(10500) + Convert.ToString(recordType) + ENDMARKER);
         B++;
         
         if(IR(mainRow,HDD.B(17220))) {
            A.Write(HDD.B(10519) + ENDMARKER);
            B++;
         }
         // The percent is CD times 100, rounded, then padded on the left with HDD.B(434) to 4
         // characters; for example, CD 60 gives 6000 and CD 5.5 gives 550 before padding. A CD of
         // 100 is skipped, and a CD from 99.995 upward rounds to 5 digits, fails the length check
         // and is not written.
         if(mainRow.PJ() == false) {
            if(LQ(mainRow.CD)) {
               if(PQ(mainRow.CD,100) == false) {
                  int percent = (int)Math.Round(mainRow.CD * 100);
                  string percentText = Convert.ToString(percent);
                  while(percentText.Length < 4) {
                     percentText = HDD.B(434) + percentText;
                  }
                  if(percentText.Length == 4) {
                     A.Write(HDD.B(10540) + percentText + ENDMARKER);
                     B++;
                  }
               }
            }
         }
      
         // Here a holder counts as present when its percent field is non-empty, unlike IN, which
         // tests the HDD.B(827271) field.
         bool[] hasShare = new bool[5];
         bool anyShare = false;
         int index;
         for(index = 0; index < 5; index++) {
            if(JQ(HDD.B(1618),HDD.B(6087) + Convert.ToString(index + 1) + HDD.B(1148079)).Length > 0) {
               hasShare[index] = true;
               anyShare = true;
            } else {
               hasShare[index] = false;
            }
         }
         if(anyShare) {
            // number counts only present holders, so if holders 1 and 3 are present they are
            // written as 1 and 2.
            int number = 1;
            for(int share = 0; share < 5; share++) {
               if(hasShare[share]) {
                  string shareNumber = Convert.ToString(share+1);
                  string holderId = JQ(HDD.B(1618),HDD.B(6087) + shareNumber + HDD.B(19537));
                  // A holder id that is not 8 characters long is replaced by HDD.B(7067).
                  if(holderId.Length != 8) {
                     holderId = HDD.B(7067);
                  }
                  A.Write(HDD.B(17329) + Convert.ToString(number) + ENDMARKER);
                  B++;
                  A.Write(HDD.B(17340) + holderId + ENDMARKER);
                  B++;
                  // CS is applied with limit 30, and an empty result is replaced by HDD.B(371), as
                  // for the last name below.
                  string firstName = CS(JQ(HDD.B(1618),HDD.B(6087) + shareNumber + HDD.B(827260)),30);
                  if(firstName.Length == 0) {
                     firstName = HDD.B(371);
                  }
                  string lastName = CS(JQ(HDD.B(1618),HDD.B(6087) + shareNumber + HDD.B(827271)),30);
                  if(lastName.Length == 0) {
                     lastName = HDD.B(371);
                  }
                  A.Write(HDD.B(6819) + firstName + ENDMARKER);
                  B++;
                  A.Write(HDD.B(6834) + lastName + ENDMARKER);
                  B++;
                  // The share is scaled by 10000 and padded to 6 characters, then cut to its first
                  // 6 characters. For example, 25.5 becomes 255000. A share whose scaled value is
                  // 0, or 100 percent and more, which does not fit in 6 digits, is left out, like
                  // the corporation's own percent of 100 above.
                  int scaled = (int)Math.Round(JR(mainRow[HDD.B(6087) + shareNumber + HDD.B(1148079)]) * 10000);
                  if(scaled != 0 && scaled < 1000000) {
                     String scaledText = Convert.ToString(scaled);
                     while(scaledText.Length < 6) {
                        scaledText = HDD.B(434) + scaledText;
                     }
                     scaledText = scaledText.Substring(0,6);
                     A.Write(HDD.B(17368) + scaledText + ENDMARKER);
                     B++;
                  }
                  number++;
               }
            }
         }
         A.Write(HDD.B(1148086) + ENDMARKER);
         B++;
      
      
         try {
            // The address block is written when both of the first two fields are filled, or when
            // the third is. Each part is cut to 30 characters, and empty parts are left out.
            if((JQ(mainRow,HDD.B(36839)).Length > 0 && JQ(mainRow,HDD.B(36854)).Length > 0) || JQ(mainRow,HDD.B(36869)).Length > 0 ) {
               A.Write(HDD.B(1148099) + ENDMARKER);
               B++;
            
               string line = JQ(mainRow,HDD.B(36839));
               if(line.Length > 30) {
                  line = line.Substring(0,30);
               }
               if(line.Length > 0) {
                  A.Write(HDD.B(6819) + CS(line,30) + ENDMARKER);
                  B++;
               }
               line = JQ(mainRow,HDD.B(36854));
               if(line.Length > 30) {
                  line = line.Substring(0,30);
               }
               if(line.Length > 0) {
                  A.Write(HDD.B(6834) + CS(line,30) + ENDMARKER);
                  B++;
               }
               line = JQ(mainRow,HDD.B(36869));
               if(line.Length > 30) {
                  line = line.Substring(0,30);
               }
               if(line.Length > 0) {
                  A.Write(HDD.B(1148116) + CS(line,30) + ENDMARKER);
                  B++;
               }
               // All four of these fields must be non-empty, yet the lines written use M (cut to
               // 30) and N (cut to 28) together with O and P.
               if(JQ(mainRow,HDD.B(36884)).Length > 0) {
                  if(JQ(mainRow,HDD.B(36895)).Length > 0) {
                     if(JQ(mainRow,HDD.B(36908)).Length > 0) {
                        if(JQ(mainRow,HDD.B(36917)).Length > 0) {
                           line = mainRow.M;
                           if(line.Length > 30) {
                              line = line.Substring(0,30);
                           }
                           A.Write(HDD.B(6922) + DS(line,50) + ENDMARKER);
                           B++;
                        
                           line = mainRow.N;
                           if(line.Length > 28) {
                              line = line.Substring(0,28);
                           }
                           A.Write(HDD.B(19075) + line + HDD.B(1544) + YQ(mainRow.O) + HDD.B(1544) + mainRow.P + ENDMARKER);
                           B++;
                        }
                     }
                  }
               }
            }
         } catch(Exception) {
         }
         if(JQ(mainRow,HDD.B(37125)).Equals( HDD.B(1147896))) {
            A.Write(HDD.B(1148131) + ENDMARKER);
            B++;
         } else {
            A.Write(HDD.B(1148152) + ENDMARKER);
            B++;
         }
      
         try {
            // Each pair is joined as text and written only when both numbers are non-zero and the
            // joined text is exactly 10 characters, for example a 4-digit and a 6-digit number.
            if(mainRow.S != 0 && mainRow.T != 0) {
               text = Convert.ToString(mainRow.S) + Convert.ToString(mainRow.T);
               if(text.Length == 10) {
                  A.Write(HDD.B(1148173) + text + ENDMARKER);
                  B++;
               }
            }
            if(mainRow.Q != 0 && mainRow.R != 0) {
               text = Convert.ToString(mainRow.Q) + Convert.ToString(mainRow.R);
               if(text.Length == 10) {
                  A.Write(HDD.B(1148192) + text + ENDMARKER);
                  B++;
               }
            }
         } catch(Exception) {
         }
      
         // Each of the three flags is written as HDD.B(483) when set and HDD.B(434) otherwise.
         text = (IR(mainRow,HDD.B(37235))) ? HDD.B(483) : HDD.B(434);
      
         A.Write(HDD.B(1148211) + text + ENDMARKER);
         B++;
      
         text = (IR(mainRow,HDD.B(37248))) ? HDD.B(483) : HDD.B(434);
      
         A.Write(HDD.B(1148230) + text + ENDMARKER);
         B++;
      
         text = (IR(mainRow,HDD.B(37257))) ? HDD.B(483) : HDD.B(434);
      
         A.Write(HDD.B(1148249) + text + ENDMARKER);
         B++;
      
         text = JQ(mainRow,HDD.B(37007));
         // Empty text becomes HDD.B(7067), and text under 8 characters is padded on the left with
         // HDD.B(434) to 8. Longer text is written unchanged.
         text = (text.Length == 0) ? HDD.B(7067) : text;
         if(text.Length != 8) {
            while(text.Length < 8) {
               text = HDD.B(434) + text;
            }
         }
         A.Write(HDD.B(1148268) + text + ENDMARKER);
         B++;

         if(JQ(mainRow,HDD.B(36974)).Equals(HDD.B(476))) {
            A.Write(HDD.B(1148287) + ENDMARKER);
            B++;
         }
         
         // Only one HDD.B(434) is prefixed, so a one-character Z becomes 2 characters and an empty
         // Z only 1.
         text = Convert.ToString(mainRow.Z);
         if(text.Length < 2) {
            text = HDD.B(434) + text;
         }
         A.Write(HDD.B(1148308) + text + ENDMARKER);
         B++;
      
         text = YQ(JQ(mainRow,HDD.B(37027)));
         A.Write(HDD.B(1148327) + text + ENDMARKER);
         B++;
      
         // HDD.B(2120) in this field is written as HDD.B(486), and any other value as HDD.B(483).
         text = JQ(mainRow,HDD.B(36985)).Equals(HDD.B(2120)) ? HDD.B(486) : HDD.B(483);
         A.Write(HDD.B(1148346) + text + ENDMARKER);
         B++;
         if(JQ(mainRow,HDD.B(36996)).Equals(HDD.B(476))) {
            A.Write(HDD.B(1148365) + ENDMARKER);
            B++;
         }
      
         A.Write(HDD.B(10565) + ENDMARKER);
         B++;

         // This is the same FTC row that ComputeClassSchedule filled, used for FieldMap entries
         // whose source is HDD.B(981156).
         TaxDataRep.FTC taxdata = ((DataRow)HJU.B(J.JD).Rows[K]) as TaxDataRep.FTC;
                           
         // An entry is written only when its amount's integer part is non-zero, so 0.75 is
         // skipped. The amount is rounded to 2 places and then truncated, so 1234.56 is written as
         // 1234, while 1234.996 first rounds to 1235.
         for(int field = 0;field < FieldMap.GetLength(0);field++) {
            DataRow row;
            string source = FieldMap[field,2];
         
            if(source == HDD.B(483)) {
               row = mainRow;
            } else if(source == HDD.B(486)) {
               row = incomeRow;
            } else if(source == HDD.B(981156)) {
               row = taxdata;
            } else {
               row = scheduleRow;
            }
            double amount = JR(row[FieldMap[field,1]]);
            
            if((int)amount != 0) {
               amount = Math.Round(amount,2) ;
               text = Convert.ToString((int)amount);
               // A code starting with a digit is written as it stands. Any other code names a
               // column whose value, padded on the left with HDD.B(434) to at least 3 characters,
               // becomes the code.
               if(char.IsDigit(FieldMap[field,0].ToCharArray()[0])) {
                  A.Write(HDD.B(9336) + FieldMap[field,0] + HDD.B(1544) + text + ENDMARKER);
                  B++;
               } else {
                  string code = row[FieldMap[field,0]].ToString();
                  while(code.Length < 3) {
                     code = HDD.B(434) + code;
                  }
                  A.Write(HDD.B(9336) + code + HDD.B(1544) + text + ENDMARKER);
                  B++;
               }
            }
         }
         // An extra closing line is written only when IC is exactly 0.
         if(mainRow.IC == 0) {
            A.Write(HDD.B(1148386) + ENDMARKER);
            B++;
         }
         return B;
      }
   }
}

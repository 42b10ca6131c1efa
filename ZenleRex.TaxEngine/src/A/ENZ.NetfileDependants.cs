/*
 * Turns rows from several data tables into entry objects for the TP1D declaration classes, and
 * adds a few helpers for XML documents and slip tables. Count properties and fill methods come in
 * pairs that scan the same rows. Each fill method writes every passing row into a caller-supplied
 * array at the next slot, so the array needs at least as many elements as there are passing rows.
 * Age filters work out an age from the first four characters of an eight-character date, measured
 * against a fixed year in the code. QHZ and JHZ also need an exact first-name and last-name match,
 * found by XHZ or LHZ. Amounts are attached through GJZ, and the object it returns is cast back to
 * the entry's own type.
 */
namespace A {
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using ZenleRex.TaxEngine;
    using ZenleRex.TaxEngine.MRQXML;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    
    
    

public partial class ENZ : RGM {
    
    /// <summary>
    /// Counts rows of the keyed table read through P that have two things: a name field that is not
    /// blank after trimming, and an amount that RGZ accepts. HSZ applies the same test, so this
    /// count is the number of entries HSZ writes.
    /// </summary>
    private int SSZ {
        get {
            int count = 0;
            for (int rowCount = this.P.DU(YNM.K(20391)), index = 0; (index < rowCount); index = (index + 1)) {
                string name = this.P.XF(YNM.K(20391), YNM.K(17220), index);
                double amount = this.CGZ(YNM.K(20391), YNM.K(6128), index);
                if ((name.Trim().Length != 0)) {
                    if (this.RGZ(amount)) {
                        count = (count + 1);
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Writes one ex-spouse entry per qualifying row, starting at element 0 and moving on one slot
    /// per entry. The array must hold at least SSZ elements, or the write throws
    /// IndexOutOfRangeException. Rows that fail the test leave no gap, so entries follow row order.
    /// </summary>
    private void HSZ(TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[] exSpouses) {
        int slot = 0;
        for (int rowCount = this.P.DU(YNM.K(20391)), index = 0; (index < rowCount); index = (index + 1)) {
            string name = this.P.XF(YNM.K(20391), YNM.K(17220), index);
            double amount = this.CGZ(YNM.K(20391), YNM.K(6128), index);
            if (((name.Trim().Length != 0) 
                        && this.RGZ(amount))) {
                TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint entry = new TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint();
                entry.TP241T = this.LNZ(this.P.XF(YNM.K(20391), YNM.K(25837), index));
                entry.TP2411T = this.LNZ(name);
                // HGZ returns the number as an int, so a zero result leaves TP224 unset.
                int number = this.HGZ(YNM.K(20391), YNM.K(25848), index);
                if ((number != 0)) {
                    string numberText = Convert.ToString(number);
                    // Only an eight-digit number that starts with one of two prefixes is
                    // rewritten: it becomes the number, a fixed string, then the number again.
                    // Every other non-zero number is written as its plain decimal digits.
                    if ((numberText.Length == 8)) {
                        if ((numberText.StartsWith(YNM.K(595)) || numberText.StartsWith(YNM.K(25857)))) {
                            numberText = (numberText + (YNM.K(264) + numberText));
                        }
                    }
                    entry.TP224 = numberText;
                }
                if (this.RGZ(amount)) {
                    // GJZ takes and returns the entry as a general type. The as-cast gives it back
                    // as its own type, or null if GJZ returned a different type.
                    entry = (this.GJZ(entry, YNM.K(25860), amount) as TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint);
                }
                exSpouses[slot++] = entry;
            }
        }
    }
    
    /// <summary>
    /// Returns true at the first Dependant row that is not flagged by WK() and whose U field equals
    /// the name exactly (ordinal, case-sensitive). Returns false when no row matches, including
    /// when the table is empty.
    /// </summary>
    private bool ESZ(string name) {
        foreach (TaxDataRep.LQA row in this.P.DM.Dependant.Rows) {
            if (!row.WK()) {
                if (row.U.Equals(name)) {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Counts child-care rows that are not flagged by E(), match a dependant by name, are not
    /// flagged by AZ(), fail AQZ(row.U, 0), and have a non-blank name that LYZ accepts and an
    /// amount that EGZ accepts.
    /// </summary>
    private int RSZ {
        get {
            int count = 0;
            foreach (object o in this.P.DM.DependExp.Rows) {
                TaxDataRep.NQA row = (o as TaxDataRep.NQA);
                if ((row != null)) {
                    if (!row.E()) {
                        if (this.ESZ(row.A)) {
                            if (!row.AZ()) {
                                // The row is skipped only when AQZ reports true for its U value.
                                if (!(this.AQZ(row.U, 0) == true)) {
                                    // The out parameter is required by LYZ's signature; its value
                                    // is never read here.
                                    int parsed = 0;
                                    if (((row.A.Trim().Length != 0) 
                                                && (this.LYZ(row.A, out parsed) && this.EGZ(row.N)))) {
                                        count = (count + 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Like RSZ, this loop requires LYZ(row.A) and EGZ(amount), so the array sized from RSZ is
    /// filled without null slots.
    /// </summary>
    private void VHZ(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[] children) {
        string name = "";
        int slot = 0;
        int parsed = 0;
        // Each passing row writes one entry at the next slot, in table order, starting at element
        // 0.
        foreach (object o in this.P.DM.DependExp.Rows) {
            TaxDataRep.NQA row = (o as TaxDataRep.NQA);
            if ((row != null)) {
                if (!row.E()) {
                    if (this.ESZ(row.A)) {
                        if (!row.AZ()) {
                            if (!(this.AQZ(row.U, 0) == true)) {
                                if (this.LYZ(row.A, out parsed)) {
                                    name = row.A;
                                    string unused = row.M;
                                    double amount = row.N;
                                    if (((name.Trim().Length != 0) 
                                                && this.EGZ(amount))) {
                                        TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde entry = new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde();
                                        entry.C291 = this.LNZ(name);
                                        // UJZ converts the birth date only when it is exactly
                                        // eight characters long; any other length leaves C30
                                        // unset.
                                        string birthDate = row.T;
                                        if ((birthDate.Length == 8)) {
                                            entry.C30 = this.UJZ(birthDate);
                                        }
                                        // Two strings are removed from the text before it is
                                        // parsed as ulong. When WZ() flags the field, empty text
                                        // is parsed instead, and that parse fails. C302Specified
                                        // is set only when the parse succeeds with a value above
                                        // zero, so XmlSerializer emits C302 only in that case. For
                                        // example, text that parses to 0 or contains letters
                                        // leaves C302 out.
                                        ulong providerNumber = 0;
                                        if (((UInt64.TryParse(((row.WZ() == true) ? "" : row.W).Replace(YNM.K(280), "").Replace(YNM.K(383), ""), out providerNumber) == true) 
                                                    && (providerNumber > 0UL))) {
                                            entry.C302 = providerNumber;
                                            entry.C302Specified = true;
                                        }
                                        if (this.EGZ(amount)) {
                                            entry = (this.GJZ(entry, YNM.K(25871), amount) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde);
                                        }
                                        children[slot++] = entry;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns a count from zero to two. It adds one for a non-empty VZ when BJ() is false, and one
    /// for a non-empty NK when XD() is false. For example, if only NK is filled and XD() is false,
    /// the result is 1.
    /// </summary>
    private int ZHZ {
        get {
            int count = 0;
            if (!this.JN.BJ()) {
                if ((this.JN.VZ.Length != 0)) {
                    count = (count + 1);
                }
            }
            if (!this.JN.XD()) {
                if ((this.JN.NK.Length != 0)) {
                    count = (count + 1);
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Has the same shape as ZHZ, over AU (gated by TP()) and AF (gated by CS()), so the result is
    /// 0, 1 or 2.
    /// </summary>
    private int KHZ {
        get {
            int count = 0;
            if (!this.JN.TP()) {
                if ((this.JN.AU.Length != 0)) {
                    count = (count + 1);
                }
            }
            if (!this.JN.CS()) {
                if ((this.JN.AF.Length != 0)) {
                    count = (count + 1);
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// When RVK is false, the count is 0 and T778List is never read. Otherwise a row counts when
    /// two things hold. Its M name, taken as empty when C() flags it, must not be blank. PHZ must
    /// accept its Q code, taken as empty when VZ() flags it.
    /// </summary>
    private int AHZ {
        get {
            if ((this.RVK == false)) {
                return 0;
            }
            int count = 0;
            foreach (object o in this.P.DM.T778List.Rows) {
                TaxDataRep.LTA row = (o as TaxDataRep.LTA);
                string name = (row.C() ? "" : row.M);
                string code;
                if (row.VZ()) {
                    code = "";
                } else {
                    code = row.Q;
                }
                if ((name.Trim().Length != 0)) {
                    if (this.PHZ(code)) {
                        count = (count + 1);
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Walks T778List with the same name-and-code test as AHZ's row loop and writes each passing
    /// row into the next array slot.
    /// </summary>
    private void MHZ(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[] children) {
        int slot = 0;
        string firstPart = "";
        string secondPart = "";
        foreach (object o in this.P.DM.T778List.Rows) {
            TaxDataRep.LTA row = (o as TaxDataRep.LTA);
            string name = (row.C() ? "" : row.M);
            string code = (row.VZ() ? "" : row.Q);
            if (((name.Trim().Length != 0) 
                        && this.PHZ(code))) {
                TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible entry = new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible();
                // MEZ produces two parts from the name through ref parameters: the second part
                // goes to C300 and the first to C3001. Both variables are declared outside the
                // loop, so they carry over from one row to the next.
                this.MEZ(name, ref firstPart, ref secondPart);
                entry.C1A = code;
                entry.C300 = this.LNZ(secondPart);
                entry.C3001 = this.LNZ(firstPart);
                // An amount flagged by AZ() is taken as 0. GJZ is called only when RGZ accepts the
                // amount.
                double amount = row.AZ() ? 0 : row.L;
                if (this.RGZ(amount)) {
                    entry = (this.GJZ(entry, YNM.K(15719), amount) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible);
                }
                children[slot++] = entry;
            }
        }
    }
    
    private int UHZ {
        get {
            int count = 0;
            int age;
            // Age is the fixed year in the code minus the year in the first four characters of W.
            // It is computed only when HZ() is false, W is eight characters long and those
            // characters parse; otherwise it stays -1 and the row is not counted. For example, a
            // year 18 below the fixed year gives 18 and counts, while one 17 below gives 17 and
            // does not.
            foreach (object o in this.HL.TP_A_C.Rows) {
                TaxQCDataRep.GMZ row = (o as TaxQCDataRep.GMZ);
                int computedAge = -1;
                if (!row.HZ()) {
                    if ((row.W.Length == 8)) {
                        int year = 0;
                        if (Int32.TryParse(row.W.Substring(0, 4), out year)) {
                            computedAge = (2022 - year);
                        }
                    }
                }
                // Both name fields, A and M, must be present and not flagged, and ZQZ must reject
                // the AZ value. FHZ repeats this test exactly, so the count equals the number of
                // persons FHZ writes.
                if ((((!row.GZ()) 
                            && (string.IsNullOrEmpty(row.A) == false)) 
                            && (!row.LZ() 
                            && (string.IsNullOrEmpty(row.M) == false)))) {
                    age = computedAge;
                    if (((age != -1) 
                                && (age >= 18))) {
                        if (!this.ZQZ(row.AZ)) {
                            count = (count + 1);
                        }
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Writes one entry per TP_A_C row that passes the UHZ test, into consecutive slots. The array
    /// needs at least UHZ elements.
    /// </summary>
    private void FHZ(TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[] persons) {
        int slot = 0;
        foreach (object o in this.HL.TP_A_C.Rows) {
            TaxQCDataRep.GMZ row = (o as TaxQCDataRep.GMZ);
            int computedAge = -1;
            if (!row.HZ()) {
                if ((row.W.Length == 8)) {
                    int year = 0;
                    if (Int32.TryParse(row.W.Substring(0, 4), out year)) {
                        computedAge = (2022 - year);
                    }
                }
            }
            if ((((!row.GZ()) 
                        && (string.IsNullOrEmpty(row.A) == false)) 
                        && (!row.LZ() 
                        && (string.IsNullOrEmpty(row.M) == false)))) {
                int age = computedAge;
                if (((age != -1) 
                            && (age >= 18))) {
                    if (!this.ZQZ(row.AZ)) {
                        TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge person = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge();
                        person.A31 = this.LNZ(row.M);
                        person.A32 = this.LNZ(row.A);
                        // A zero B leaves A33 unset. In the same way, A34 is only set when W is
                        // eight characters long.
                        if ((row.B != 0)) {
                            person.A33 = Convert.ToString(row.B);
                        }
                        if ((row.W.Length == 8)) {
                            person.A34 = this.UJZ(row.W);
                        }
                        person.A35 = this.OHZ(row.D);
                        // A37 and its Specified flag are set together, so XmlSerializer writes A37
                        // only for an amount that EGZ accepts.
                        if (this.EGZ(row.T)) {
                            person.A37 = string.Format(YNM.K(6381), row.T);
                            person.A37Specified = true;
                        }
                        // Makes two passes over the same nine amounts. The first pass counts the
                        // amounts EGZ accepts, so the object array is sized exactly. The second
                        // pass fills the array in the same order. Any amount added, removed or
                        // reordered must be changed in both passes. Otherwise the array ends up
                        // too short (IndexOutOfRangeException) or ends with null elements.
                        Int32 amountCount = 0;
                        if (this.EGZ(row.O)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.P)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.C)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.S)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.E)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.R)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.VZ)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.KZ)) {
                            amountCount = (amountCount + 1);
                        }
                        if (this.EGZ(row.AZ)) {
                            amountCount = (amountCount + 1);
                        }
                        person.Montant_autre_personne_charge = new object[amountCount];
                        amountCount = 0;
                        if (this.EGZ(row.O)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA40 amount40 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA40();
                            // Every amount element gets the same ligne value; only the element's
                            // class tells the amounts apart.
                            amount40.ligne = YNM.K(25880);
                            amount40.Value = string.Format(YNM.K(6381), row.O);
                            person.Montant_autre_personne_charge[amountCount++] = amount40;
                        }
                        if (this.EGZ(row.P)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA41 amount41 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA41();
                            amount41.ligne = YNM.K(25880);
                            amount41.Value = string.Format(YNM.K(6381), row.P);
                            person.Montant_autre_personne_charge[amountCount++] = amount41;
                        }
                        if (this.EGZ(row.C)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA42 amount42 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA42();
                            amount42.ligne = YNM.K(25880);
                            amount42.Value = string.Format(YNM.K(6381), row.C);
                            person.Montant_autre_personne_charge[amountCount++] = amount42;
                        }
                        if (this.EGZ(row.S)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA44 amount44 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA44();
                            amount44.ligne = YNM.K(25880);
                            amount44.Value = string.Format(YNM.K(6381), row.S);
                            person.Montant_autre_personne_charge[amountCount++] = amount44;
                        }
                        if (this.EGZ(row.E)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA46 amount46 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA46();
                            amount46.ligne = YNM.K(25880);
                            amount46.Value = string.Format(YNM.K(6381), row.E);
                            person.Montant_autre_personne_charge[amountCount++] = amount46;
                        }
                        if (this.EGZ(row.R)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA48 amount48 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA48();
                            amount48.ligne = YNM.K(25880);
                            amount48.Value = string.Format(YNM.K(6381), row.R);
                            person.Montant_autre_personne_charge[amountCount++] = amount48;
                        }
                        if (this.EGZ(row.VZ)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA50 amount50 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA50();
                            amount50.ligne = YNM.K(25880);
                            // The last three amounts are cast to decimal before formatting; the
                            // first six are formatted from their own type.
                            amount50.Value = string.Format(YNM.K(6381), ((decimal)(row.VZ)));
                            person.Montant_autre_personne_charge[amountCount++] = amount50;
                        }
                        if (this.EGZ(row.KZ)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA52 amount52 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA52();
                            amount52.ligne = YNM.K(25880);
                            amount52.Value = string.Format(YNM.K(6381), ((decimal)(row.KZ)));
                            person.Montant_autre_personne_charge[amountCount++] = amount52;
                        }
                        if (this.EGZ(row.AZ)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA54 amount54 = new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA54();
                            amount54.ligne = YNM.K(25880);
                            amount54.Value = string.Format(YNM.K(6381), ((decimal)(row.AZ)));
                            person.Montant_autre_personne_charge[amountCount++] = amount54;
                        }
                        persons[slot++] = person;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns true when some TP_A_A row meets all of these: KZ() and MZ() are false, A and M are
    /// not empty, A equals firstName and M equals lastName, compared exactly. No age test is
    /// applied here.
    /// </summary>
    private bool XHZ(string firstName, string lastName) {
        foreach (TaxQCDataRep.FMZ row in this.HL.TP_A_A.Rows) {
            if ((row.KZ() == false)) {
                if (((string.IsNullOrEmpty(row.A) == false) 
                            && (row.MZ() == false))) {
                    if (((string.IsNullOrEmpty(row.M) == false) 
                                && firstName.Equals(row.A))) {
                        if (lastName.Equals(row.M)) {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Counts TP_A_A rows that pass every check. The age from Q, computed as in UHZ, must be known
    /// and at most 18. The names must be present and not flagged. ZQZ must reject the C value. XHZ
    /// must find the names. The upper bound is inclusive, so an age of exactly 18 counts here. QHZ
    /// repeats this test.
    /// </summary>
    private int GHZ {
        get {
            int count = 0;
            int age;
            foreach (object o in this.HL.TP_A_A.Rows) {
                TaxQCDataRep.FMZ row = (o as TaxQCDataRep.FMZ);
                int computedAge = -1;
                if (!row.GZ()) {
                    if ((row.Q.Length == 8)) {
                        int year = 0;
                        if (Int32.TryParse(row.Q.Substring(0, 4), out year)) {
                            computedAge = (2022 - year);
                        }
                    }
                }
                if ((((!row.KZ()) 
                            && (string.IsNullOrEmpty(row.A) == false)) 
                            && (!row.MZ() 
                            && (string.IsNullOrEmpty(row.M) == false)))) {
                    age = computedAge;
                    if (((age != -1) 
                                && (age <= 18))) {
                        if (!this.ZQZ(row.C)) {
                            if (this.XHZ(row.A, row.M)) {
                                count = (count + 1);
                            }
                        }
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Writes one minor-child entry per row that passes the GHZ test, into consecutive slots. The
    /// array needs at least GHZ elements.
    /// </summary>
    private void QHZ(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[] children) {
        int slot = 0;
        foreach (object o in this.HL.TP_A_A.Rows) {
            TaxQCDataRep.FMZ row = (o as TaxQCDataRep.FMZ);
            int computedAge = -1;
            if (!row.GZ()) {
                if ((row.Q.Length == 8)) {
                    int year = 0;
                    if (Int32.TryParse(row.Q.Substring(0, 4), out year)) {
                        computedAge = (2022 - year);
                    }
                }
            }
            if ((((!row.KZ()) 
                        && (string.IsNullOrEmpty(row.A) == false)) 
                        && (!row.MZ() 
                        && (string.IsNullOrEmpty(row.M) == false)))) {
                int age = computedAge;
                if (((age != -1) 
                            && (age <= 18))) {
                    if (!this.ZQZ(row.C)) {
                        if (this.XHZ(row.A, row.M)) {
                            TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur child = new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur();
                            child.A02 = this.LNZ(row.M);
                            child.A03 = this.LNZ(row.A);
                            if ((row.U != 0)) {
                                child.A04 = Convert.ToString(row.U);
                            }
                            if ((row.Q.Length == 8)) {
                                child.A05 = this.UJZ(row.Q);
                            }
                            child.A06 = this.OHZ(row.L);
                            // The N amount is attached with no EGZ test, unlike the six optional
                            // amounts that follow.
                            child = (this.GJZ(child, YNM.K(25891), row.N) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                            if (this.EGZ(row.B)) {
                                // Each optional amount sets its Specified flag on the object GJZ
                                // returned, after the reassignment. This way XmlSerializer emits
                                // that element only when EGZ accepted the amount.
                                child = (this.GJZ(child, YNM.K(16827), row.B) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A10Specified = true;
                            }
                            if (this.EGZ(row.W)) {
                                child = (this.GJZ(child, YNM.K(16672), row.W) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A12Specified = true;
                            }
                            if (this.EGZ(row.D)) {
                                child = (this.GJZ(child, YNM.K(16686), row.D) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A14Specified = true;
                            }
                            if (this.EGZ(row.T)) {
                                child = (this.GJZ(child, YNM.K(16700), row.T) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A16Specified = true;
                            }
                            if (this.EGZ(row.O)) {
                                child = (this.GJZ(child, YNM.K(15712), row.O) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A18Specified = true;
                            }
                            if (this.EGZ(row.C)) {
                                child = (this.GJZ(child, YNM.K(16761), row.C) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
                                child.A21Specified = true;
                            }
                            children[slot++] = child;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns true for the first TP_A_B row that meets every check. O() and C() must be false. A
    /// and M must not be empty. The age from Q, computed as in UHZ, must be known and at least 18.
    /// The names must equal firstName and lastName exactly.
    /// </summary>
    private bool LHZ(string firstName, string lastName) {
        foreach (TaxQCDataRep.XMZ row in this.HL.TP_A_B.Rows) {
            int computedAge = -1;
            if (!row.VZ()) {
                if ((row.Q.Length == 8)) {
                    int year = 0;
                    if (Int32.TryParse(row.Q.Substring(0, 4), out year)) {
                        computedAge = (2022 - year);
                    }
                }
            }
            if ((((row.O() == false) 
                        && (string.IsNullOrEmpty(row.A) == false)) 
                        && (row.C() == false))) {
                if (((string.IsNullOrEmpty(row.M) == false) 
                            && computedAge != -1)) {
                    int age = computedAge;
                    if (((age != -1) 
                                && (age >= 18))) {
                        if (firstName.Equals(row.A)) {
                            if (lastName.Equals(row.M)) {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Counts Dependant rows that pass every check. JK() must be false. M must be eight characters,
    /// and the year in its first four characters must be at least 18 below the fixed year. IA()
    /// must be false, and EGZ must accept E. LHZ must find U as first name and Q as last name. JHZ
    /// applies the same test.
    /// </summary>
    private int NHZ {
        get {
            int count = 0;
            foreach (object o in this.P.DM.Dependant.Rows) {
                TaxDataRep.LQA row = (o as TaxDataRep.LQA);
                if (!row.JK()) {
                    if ((row.M.Length == 8)) {
                        // Convert.ToInt32 has no fallback here: year text that is not numeric
                        // throws FormatException out of the getter, whereas the TryParse paths
                        // simply skip such a row.
                        int year = Convert.ToInt32(row.M.Substring(0, 4));
                        if (((2022 - year) >= 18)) {
                            if ((!row.IA() 
                                        && this.EGZ(row.E))) {
                                if (this.LHZ(row.U, row.Q)) {
                                    count = (count + 1);
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
    }
    
    /// <summary>
    /// Writes one adult-child entry per row that passes the NHZ test. Q becomes A23 and U becomes
    /// A24, matching the argument order given to LHZ.
    /// </summary>
    private void JHZ(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[] children) {
        int slot = 0;
        foreach (object o in this.P.DM.Dependant.Rows) {
            TaxDataRep.LQA row = (o as TaxDataRep.LQA);
            if (!row.JK()) {
                if ((row.M.Length == 8)) {
                    int year = Convert.ToInt32(row.M.Substring(0, 4));
                    if (((2022 - year) >= 18)) {
                        if ((!row.IA() 
                                    && this.EGZ(row.E))) {
                            if (this.LHZ(row.U, row.Q)) {
                                TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur child = new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur();
                                child.A23 = this.LNZ(row.Q);
                                child.A24 = this.LNZ(row.U);
                                // A25 is copied only when YK() is false and L is exactly nine
                                // characters; otherwise it stays unset.
                                if (((row.YK() == false) 
                                            && (row.L.Length == 9))) {
                                    child.A25 = row.L;
                                }
                                if ((row.M.Length == 8)) {
                                    child.A26 = this.UJZ(row.M);
                                }
                                child.A27 = this.OHZ(row.O);
                                child = (this.GJZ(child, YNM.K(17013), row.E) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur);
                                children[slot++] = child;
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Registers a prefix for the namespace so the XPath query can match prefixed names. It then
    /// left-pads one attribute of every selected node with '0' to four characters. For example, "7"
    /// becomes "0007". Values of four or more characters are left as they are, because PadLeft
    /// never truncates.
    /// </summary>
    private void BHZ(XmlDocument document) {
        XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
        namespaces.AddNamespace(YNM.K(12309), YNM.K(25898));
        foreach (XmlNode node in document.SelectNodes(YNM.K(25961), namespaces)) {
            node.Attributes[YNM.K(26006)].InnerText = node.Attributes[YNM.K(26006)].InnerText.PadLeft(4, '0');
        }
    }
    
    /// <summary>
    /// Appends a child element holding the formatted value only when RGZ accepts that value. The
    /// added flag is only ever set to true, never cleared, so a caller can pass one flag through
    /// many calls and learn whether any element was written.
    /// </summary>
    private void GJZ(XmlDocument document, XmlNode parent, string elementName, double value, ref bool added) {
        if (this.RGZ(value)) {
            added = true;
            XmlNode node = document.CreateElement(elementName);
            node.InnerText = string.Format(YNM.K(6381), value);
            parent.AppendChild(node);
        }
    }
    
    /// <summary>
    /// Integer overload: a zero value writes nothing. Any other value is written with
    /// Convert.ToString and sets added.
    /// </summary>
    private void GJZ(XmlDocument document, XmlNode parent, string elementName, int value, ref bool added) {
        if ((value != 0)) {
            added = true;
            XmlNode node = document.CreateElement(elementName);
            node.InnerText = Convert.ToString(value);
            parent.AppendChild(node);
        }
    }
    
    /// <summary>
    /// Maps seven exact key strings to five result strings, with two pairs of keys sharing a
    /// result. Comparison is ordinal through ==. Any other key, including null, returns an empty
    /// string.
    /// </summary>
    private string WHZ(string key) {
        if ((key == YNM.K(4171))) {
            return YNM.K(26025);
        }
        else {
            if ((key == YNM.K(1379))) {
                return YNM.K(26025);
            }
            else {
                if ((key == YNM.K(4518))) {
                    return YNM.K(26040);
                }
                else {
                    if ((key == YNM.K(19053))) {
                        return YNM.K(26040);
                    }
                    else {
                        if ((key == YNM.K(21396))) {
                            return YNM.K(26055);
                        }
                        else {
                            if ((key == YNM.K(21369))) {
                                return YNM.K(26070);
                            }
                            else {
                                if ((key == YNM.K(17895))) {
                                    return YNM.K(26087);
                                }
                                else {
                                    return "";
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Blanks the L and N fields of the slips that match a filter expression, working on a copy so
    /// the table passed in is left untouched. When VN.DA is positive, the original table instance
    /// is returned unchanged, so any later changes the caller makes affect it directly.
    /// </summary>
    private DataTable DHZ(QCNetfileDS.RelevesDataTable slips) {
        // Indexing row 0 requires TP_E to hold at least one row. An empty table throws here,
        // before either branch runs.
        DataRow firstRow = this.HL.TP_E.Rows[0];
        if ((this.VN.DA > 0)) {
            return slips;
        }
        // DataTable.Copy duplicates both structure and data. Calling AcceptChanges afterwards
        // marks the blanked rows as unchanged, so the copy carries no pending modifications.
        DataTable copy = slips.Copy();
        foreach (DataRow selected in copy.Select(YNM.K(26104))) {
            QCNetfileDS.BUM slip = ((QCNetfileDS.BUM)(selected));
            slip.L = "";
            slip.N = "";
        }
        copy.AcceptChanges();
        return copy;
    }
    
    /// <summary>
    /// Walks the row indexes of the second table and, for each, sets one column of that table. If
    /// the source cell is not null, the value is ULZ of that cell with a zero second argument; if
    /// it is null, the value is 0. A row is processed only when TVZ equals a fixed string, or when
    /// YQZ of the first table's column at the same index does.
    /// </summary>
    private void THZ() {
        DataTable first = this.P.YM(YNM.K(1379));
        DataTable second = this.P.YM(YNM.K(4171));
        if (((first == null) 
                    || (second == null))) {
            return;
        }
        // The loop bound is the larger of the two row counts, but indexes past the second table's
        // rows are skipped at once.
        int rowCount = first.Rows.Count;
        if ((rowCount < second.Rows.Count)) {
            rowCount = second.Rows.Count;
        }
        int index = 0;
        for (; (index < rowCount); index = (index + 1)) {
            // Any exception inside an iteration is swallowed, and the loop moves on to the next
            // index. Examples are a cell that is not a double, or an index past the end of the
            // first table.
            try {
                // Short-circuit order matters here. When TVZ matches, the first table's row is
                // never read, so a first table shorter than the second does not stop the write.
                if (((index >= second.Rows.Count) 
                            || (!this.TVZ.Equals(YNM.K(1412)) 
                            && !this.YQZ(first.Rows[index][YNM.K(4335)].ToString()).Equals(YNM.K(1412))))) {
                    continue;
                }
                double deduction = 0;
                if (!second.Rows[index].IsNull(second.Columns[YNM.K(4189)])) {
                    this.P.BU(YNM.K(4171), YNM.K(26416), index, this.ULZ(((double)(second.Rows[index][YNM.K(4189)])), deduction));
                }
                else {
                    this.P.BU(YNM.K(4171), YNM.K(26416), index, 0d);
                }
            }
            catch (Exception ) {
            }
        }
    }
}
}

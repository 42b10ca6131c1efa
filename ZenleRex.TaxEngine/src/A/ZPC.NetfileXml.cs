/*
 * Builds an XML tax declaration from the current return's data and saves it to outputPath. PCB
 * fills a TP1D object tree in stages: a transmission header, one declaration with a control
 * number, the individual's identification and address, and then the financial information. For
 * each form whose flag is set, LDB merges that form's table into an intermediate XmlDocument,
 * which is then deserialized back into the tree. When a form's flag is clear and keepForms is
 * false, the form is removed through N.XE. Repeated sections are built in two passes: a counting
 * pass sizes the array, and a filling pass that uses the same tests populates it. QCB supplies one
 * of those counts.
 */
using System;
using System.Text;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;

namespace A {
	public partial class ZPC : YPC {
		#region Méthodes
		/// <summary>
		/// keepForms set to true skips every N.XE removal and the N.YE call in the finally block.
		/// ZDB is advanced twice per call, so successive calls never reuse a control number; for
		/// example, ZDB = 5 on entry becomes 6, the control number written is "6", and ZDB leaves
		/// as 7.
		/// </summary>
		private void PCB( string outputPath , BHD context , bool keepForms ) {
			try {
				XmlDocument document;
				// Every LDB call below reads one of netfile's tables through an accessor, so all
				// merges come from the same WDB snapshot.
				QCNetfileDS netfile = WDB;
				string versionSuffix = BID.B( 1052540 );
				// Written to the declaration as the software type: 30 when RGD.CB equals GGD.B, 70
				// otherwise.
				byte softwareType = 0;
				if( RGD.CB == GGD.B ) {
					softwareType = 30;
				} else {
					softwareType = 70;
				}
				string referenceText = U.B.ToString();
				string creationDate = DateTime.Now.ToString( BID.B( 1052545 ) );
				DateTime now = DateTime.Now;
				string creationTime = now.ToString( BID.B( 1052566 ) );
				// Holds the default prefix unless RGD.CB matches GGD.B or GGD.C; it is later
				// joined to versionSuffix.
				string formPrefix = BID.B( 1052583 );
				if( RGD.CB == GGD.B ) {
					formPrefix = BID.B( 1052594 );
				} else {
					if( RGD.CB == GGD.C ) {
						formPrefix = BID.B( 1052605 );
					}
				}
				string transmitterId = XDB;
				// Padded to four digits below, so the single declaration is numbered "0001".
				ushort declarationNumber = 1;
				this.ZDB += 1;
				TP1D tp1d = WCZ.B();
				TP1DDeclaration declaration = VCZ.B();
				TP1DTransmission transmission = UCZ.B();
				TCZ.B( transmission , TP1DTransmissionIndProd.P );
				// Both RCZ and SCZ receive the same value in either branch: a fixed string for
				// GGD.B, otherwise RGD.Z.
				if( RGD.CB == GGD.B ) {
					RCZ.B( transmission , BID.B( 1052627 ) );
					SCZ.B( transmission , BID.B( 1052627 ) );
				} else {
					RCZ.B( transmission , RGD.Z );
					SCZ.B( transmission , RGD.Z );
				}
				// QCZ is called a second time for the GGD.B and GGD.C cases, and that later value
				// replaces this default.
				QCZ.B( transmission , BID.B( 1052638 ) );
				if( RGD.CB == GGD.B ) {
					QCZ.B( transmission , BID.B( 1052665 ) );
				} else {
					if( RGD.CB == GGD.C ) {
						QCZ.B( transmission , BID.B( 1052692 ) );
					}
				}
				PCZ.B( transmission , creationDate );
				OCZ.B( transmission , transmitterId );
				NCZ.B( transmission , creationTime );
				MCZ.B( declaration , Convert.ToString( declarationNumber ).PadLeft( 4 , '0' ) );
				// The tree holds a one-element declaration array; only this declaration is ever
				// built.
				LCZ.B( tp1d , new TP1DDeclaration[]{
						declaration
					} );
				KCZ.B( tp1d , transmission );
				ICZ.B( declaration , JCZ.B() );
				HCZ.B( UBZ.B( declaration ) , creationDate );
				FCZ.B( UBZ.B( declaration ) , GCZ.B() );
				if( RGD.CB != GGD.B ) {
					ECZ.B( DCZ.B( UBZ.B( declaration ) ) , RGD.Z );
				} else {
					ECZ.B( DCZ.B( UBZ.B( declaration ) ) , BID.B( 1052616 ) );
				}
				// Taken after ECZ has written into the same object, so CCZ adds to that object
				// rather than to a new one.
				TP1DDeclarationInfoDeclarationNoControleDecl controlNumber = DCZ.B( UBZ.B( declaration ) );
				// Post-increment: the current ZDB is written, and the counter then moves on for
				// the next call.
				CCZ.B( controlNumber , Convert.ToString( ZDB++ ) );
				BCZ.B( UBZ.B( declaration ) , formPrefix + versionSuffix );
				ACZ.B( UBZ.B( declaration ) , JEB );
				ZBZ.B( UBZ.B( declaration ) , softwareType );
				XBZ.B( declaration , YBZ.B() );
				VBZ.B( UWY.B( declaration ) , WBZ.B() );
				// In the GGD.B case, IF.GJ is copied only when its length is from 7 to 69; a 6- or
				// 70-character value is dropped.
				if( RGD.CB == GGD.B ) {
					if( !IF.YBB() ) {
						if( IF.GJ.Length > 6 ) {
							if( IF.GJ.Length < 70 ) {
								TBZ.B( UBZ.B( declaration ) , IF.GJ );
							}
						}
					}
					if( !IF.ACB() ) {
						if( IF.HJ.Equals( BID.B( 1043522 ) ) ) {
							SBZ.B( LYY.B( UWY.B( declaration ) ) , BID.B( 1043441 ) );
						}
					}
					if( !IF.CCB() ) {
						if( IF.IJ.Equals( BID.B( 1043522 ) ) ) {
							RBZ.B( LYY.B( UWY.B( declaration ) ) , BID.B( 1043441 ) );
						}
					}
				}
				if( RGD.CB != GGD.B ) {
					DataRow firstRow = MPY.B( N.KD ).Rows[ 0 ];
					if( !IF.ECB() ) {
						if( IF.JJ.Equals( BID.B( 1043522 ) ) ) {
							QBZ.B( LYY.B( UWY.B( declaration ) ) , BID.B( 1043441 ) );
						}
					}
				}
				// HU is applied with bounds 2 and 30 to both U.D and U.C; U.S below uses 2 and 40.
				PBZ.B( LYY.B( UWY.B( declaration ) ) , HU( U.D , 2 , 30 ) );
				OBZ.B( LYY.B( UWY.B( declaration ) ) , HU( U.C , 2 , 30 ) );
				if( JS( IF , BID.B( 60475 ) ).Equals( BID.B( 1043441 ) ) ) {
					NBZ.B( LYY.B( UWY.B( declaration ) ) , BID.B( 1043441 ) );
				}
				MBZ.B( LYY.B( UWY.B( declaration ) ) , IF.G );
				// One of two fixed strings is chosen, depending on whether U.FB equals the
				// compared string.
				LBZ.B( LYY.B( UWY.B( declaration ) ) , U.FB.Equals( BID.B( 1043482 ) )? BID.B( 1043441 ):BID.B( 1043450 ) );
				KBZ.B( LYY.B( UWY.B( declaration ) ) , WU( U.Y ) );
				if( !U.HD() ) {
					if( U.K.Length > 0 ) {
						JBZ.B( LYY.B( UWY.B( declaration ) ) , U.K );
					}
				}
				if( !U.FD() ) {
					if( U.J.Length != 0 ) {
						IBZ.B( LYY.B( UWY.B( declaration ) ) , U.J );
					}
				}
				// The address joins up to three parts. GU(U.L) comes first, followed by the
				// separator only if that part is non-empty. GU(U.Q) and GU(U.R) are then appended
				// directly. If every part is empty, the separator string alone is used.
				string address = "";
				if( !U.JD() ) {
					if( U.L.Length != 0 ) {
						address = GU( U.L );
					}
				}
				if( address.Length != 0 ) {
					address += BID.B( 1043568 );
				}
				if( !U.TD() ) {
					if( U.Q.Length != 0 ) {
						address += GU( U.Q );
					}
				}
				if( !U.VD() ) {
					if( U.R.Length != 0 ) {
						address += GU( U.R );
					}
				}
				if( address.Length == 0 ) {
					address = BID.B( 1043568 );
				}
				// The cut to 50 characters happens before Trim, so the stored value can be shorter
				// than 50 when the cut lands after spaces.
				if( address.Length > 50 ) {
					address = address.Substring( 0 , 50 );
				}
				HBZ.B( LYY.B( UWY.B( declaration ) ) , address.Trim() );
				GBZ.B( LYY.B( UWY.B( declaration ) ) , HU( U.S , 2 , 40 ) );
				FBZ.B( LYY.B( UWY.B( declaration ) ) , VU( U.T ) );
				EBZ.B( LYY.B( UWY.B( declaration ) ) , U.U );
				DBZ.B( LYY.B( UWY.B( declaration ) ) , referenceText );
				// CBZ takes the opposite mapping of HEB from the one used for LBZ's comparison:
				// HEB true gives the second string.
				CBZ.B( LYY.B( UWY.B( declaration ) ) , HEB? BID.B( 1043450 ):BID.B( 1043441 ) );
				// Only values of exactly 8 characters pass through WU. U.Z and U.AB require
				// exactly 10 characters and are stored as they are.
				if( !IF.EK() ) {
					if( IF.J.Length == 8 ) {
						BBZ.B( LYY.B( UWY.B( declaration ) ) , WU( IF.J ) );
					}
				}
				if( !U.LE() ) {
					if( U.Z.Length == 10 ) {
						ABZ.B( LYY.B( UWY.B( declaration ) ) , U.Z );
					}
				}
				if( !U.RE() ) {
					if( U.CB.Length == 8 ) {
						ZAZ.B( LYY.B( UWY.B( declaration ) ) , WU( U.CB ) );
					}
				}
				// The unit number is considered only when U.AB has 10 characters. If U.BB does not
				// parse as a uint (for example "12A" or "-1"), neither XAZ nor WAZ is set.
				if( !U.NE() ) {
					if( U.AB.Length == 10 ) {
						YAZ.B( LYY.B( UWY.B( declaration ) ) , U.AB );
						if( !U.PE() ) {
							if( U.BB.Length != 0 ) {
								uint unitNumber = 0;
								if( uint.TryParse( U.BB , out unitNumber ) ) {
									XAZ.B( LYY.B( UWY.B( declaration ) ) , unitNumber );
									WAZ.B( LYY.B( UWY.B( declaration ) ) , true );
								}
							}
						}
					}
				}
				// WR, VT and XR run in this order. The same fieldTable from VT is then handed to
				// every LDB call below.
				WR();
				DataTable fieldTable = VT();
				XR( fieldTable );
				// A fresh object is assigned here. It is replaced after the merges by the object
				// deserialized from document.
				NYY.B( LYY.B( UWY.B( declaration ) ) , VAZ.B() );
				// When IF.DJ exceeds 2, either UAZ and TAZ are both set (IF.LJ equal to 1) or only
				// SAZ is set.
				if( IF.DJ > 2 ) {
					if( IF.LJ == 1 ) {
						UAZ.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) , BID.B( 1043441 ) );
						TAZ.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) , Convert.ToString( IF.NJ ) );
					} else {
						SAZ.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) , BID.B( 1043441 ) );
					}
				}
				// The object reached through KYY is serialized, so values set on it so far seed
				// document; the LDB calls then add to that document.
				document = SPC.BV( CV( KYY.B( LYY.B( UWY.B( declaration ) ) ) ) );
				// The extra value is added through ZU only when IF.P passes LS; it is formatted
				// with the shared format string.
				if( !IF.QK() ) {
					if( LS( IF.P ) ) {
						ZU( document , BID.B( 1052719 ) , string.Format( BID.B( 1048376 ) , IF.P ) );
					}
				}
				// The merge order below is the order in which form content enters document.
				LDB( RAZ.B( netfile ) , fieldTable , document );
				if( KT( BID.B( 56041 ) , BID.B( 5324 ) ) ) {
					LDB( QAZ.B( netfile ) , fieldTable , document );
				}
				// Transfers are counted first, and the array is sized to that count. The second
				// loop repeats the same tests, so both loops must stay identical. For example,
				// three rows with one empty E give a count of 2 and an array of length 2.
				if( RFB ) {
					LDB( PAZ.B( netfile ) , fieldTable , document );
					int transferCount = 0;
					foreach( DataRow row in OAZ.B( FF ).Rows ) {
						TaxQCDataRep.XUC transfer = row as TaxQCDataRep.XUC;
						if( !transfer.N() ) {
							if( !string.IsNullOrEmpty( transfer.D ) ) {
								if( !transfer.P() ) {
									if( !string.IsNullOrEmpty( transfer.E ) ) {
										if( LS( transfer.I ) ) {
											transferCount++;
										}
									}
								}
							}
						}
					}
					JXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes[ transferCount ] );
					int transferIndex = 0;
					foreach( DataRow row in OAZ.B( FF ).Rows ) {
						TaxQCDataRep.XUC transfer = row as TaxQCDataRep.XUC;
						if( !transfer.N() ) {
							if( !string.IsNullOrEmpty( transfer.D ) ) {
								if( !transfer.P() ) {
									if( !string.IsNullOrEmpty( transfer.E ) ) {
										// The transferIndex < transferCount guard stops writes
										// past the array's end.
										if( LS( transfer.I ) && transferIndex < transferCount ) {
											TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes transferItem = NAZ.B();
											MAZ.B( transferItem , transfer.E );
											LAZ.B( transferItem , transfer.D );
											// F is written only when non-zero, G only when
											// non-empty (through WU), and H only when non-empty
											// (through NDB).
											if( !transfer.R() ) {
												if( transfer.F != 0 ) {
													KAZ.B( transferItem , Convert.ToString( transfer.F ) );
												}
											}
											if( !transfer.T() ) {
												if( transfer.G.Length != 0 ) {
													JAZ.B( transferItem , WU( transfer.G ) );
												}
											}
											if( !transfer.V() ) {
												if( transfer.H.Length != 0 ) {
													IAZ.B( transferItem , NDB( transfer.H ) );
												}
											}
											// ZU returns the item with transfer.I applied, and the
											// cast result replaces the local item before it is
											// stored.
											transferItem = ZU( transferItem , BID.B( 34384 ) , transfer.I ) as TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes;
											HAZ.B( UWY.B( declaration ) )[
												transferIndex++
											] = transferItem;
										}
									}
								}
							}
						}
					}
				} else {
					// Without keepForms, each unset form is removed by its own N.XE key.
					if( !keepForms ) {
						N.XE( BID.B( 56441 ) );
						N.XE( BID.B( 56454 ) );
						N.XE( BID.B( 56467 ) );
						N.XE( BID.B( 56480 ) );
					}
				}
				if( TFB ) {
					LDB( GAZ.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56493 ) );
					}
				}
				if( XFB ) {
					LDB( FAZ.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56502 ) );
					}
				}
				// ODB runs before the merge, and the table passes through CGB before LDB reads it.
				if( AGB ) {
					ODB();
					LDB( CGB( EAZ.B( netfile ) ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56670 ) );
					}
				}
				if( BCB ) {
					LDB( DAZ.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56829 ) );
					}
				}
				if( GGB ) {
					LDB( IGB( CAZ.B( netfile ) ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56679 ) );
					}
				}
				if( PDB ) {
					LDB( BAZ.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56688 ) );
					}
				}
				if( LGB ) {
					LDB( AAZ.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56708 ) );
					}
				}
				// VGB post-processes document right after this table is merged, before any later
				// form is added.
				if( TGB ) {
					LDB( ZZY.B( netfile ) , fieldTable , document );
					VGB( document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56737 ) );
					}
				}
				if( ZGB ) {
					LDB( YZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56746 ) );
					}
				}
				if( CHB ) {
					LDB( XZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56755 ) );
					}
				}
				if( EHB ) {
					LDB( WZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56764 ) );
					}
				}
				if( GHB ) {
					LDB( VZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56773 ) );
					}
				}
				if( PGB ) {
					LDB( UZY.B( netfile ) , fieldTable , document );
					// The second table is merged when any of QGB(0), QGB(1) or QGB(2) is true;
					// evaluation stops at the first true.
					if( QGB( 0 ) || QGB( 1 ) || QGB( 2 ) ) {
						LDB( TZY.B( netfile ) , fieldTable , document );
					}
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56717 ) );
					}
				}
				if( KHB ) {
					// LHB runs before this form's table is merged.
					LHB();
					LDB( SZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56782 ) );
					}
				}
				if( NHB ) {
					LDB( RZY.B( netfile ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56802 ) );
					}
				}
				if( PHB ) {
					LDB( QHB( QZY.B( netfile ) ) , fieldTable , document );
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56811 ) );
					}
				}
				// Only row 0 of the OZY table is used. Slots O, P, Q and R are each counted when
				// LS holds, and the filling blocks test them in the same order. For example, if
				// only O and R pass, the array has length 2, with O at index 0 and R at index 1.
				if( SHB ) {
					LDB( PZY.B( netfile ) , fieldTable , document );
					TaxQCDataRep.BWC postRow = OZY.B( FF ).Rows[ 0 ] as TaxQCDataRep.BWC;
					int postCount = 0;
					if( LS( postRow.O ) ) {
						postCount++;
					}
					if( LS( postRow.P ) ) {
						postCount++;
					}
					if( LS( postRow.Q ) ) {
						postCount++;
					}
					if( LS( postRow.R ) ) {
						postCount++;
					}
					if( postCount != 0 ) {
						NZY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post[ postCount ] );
						int postIndex = 0;
						if( LS( postRow.O ) ) {
							TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post post = MZY.B();
							// A name field falls back to an empty string when its paired test (RC,
							// PC and so on) is true; NDB is applied to the third value only when
							// its test is false.
							LZY.B( post , !postRow.RC()? postRow.T:"" );
							KZY.B( post , !postRow.PC()? postRow.S:"" );
							if( !postRow.TC() ) {
								JZY.B( post , NDB( postRow.U ) );
							}
							post = ZU( post , BID.B( 1052728 ) , postRow.O ) as TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
							IZY.B( UWY.B( declaration ) )[
								postIndex++
							] = post;
						}
						if( LS( postRow.P ) ) {
							TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post post = MZY.B();
							LZY.B( post , !postRow.XC()? postRow.W:"" );
							KZY.B( post , !postRow.VC()? postRow.V:"" );
							if( !postRow.ZC() ) {
								JZY.B( post , NDB( postRow.X ) );
							}
							post = ZU( post , BID.B( 1052728 ) , postRow.P ) as TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
							IZY.B( UWY.B( declaration ) )[
								postIndex++
							] = post;
						}
						if( LS( postRow.Q ) ) {
							TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post post = MZY.B();
							LZY.B( post , !postRow.JD()? postRow.CB:"" );
							KZY.B( post , !postRow.HD()? postRow.BB:"" );
							if( !postRow.LD() ) {
								JZY.B( post , NDB( postRow.DB ) );
							}
							post = ZU( post , BID.B( 1052728 ) , postRow.Q ) as TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
							IZY.B( UWY.B( declaration ) )[
								postIndex++
							] = post;
						}
						if( LS( postRow.R ) ) {
							TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post post = MZY.B();
							LZY.B( post , !postRow.PD()? postRow.FB:"" );
							KZY.B( post , !postRow.ND()? postRow.EB:"" );
							if( !postRow.RD() ) {
								JZY.B( post , NDB( postRow.GB ) );
							}
							post = ZU( post , BID.B( 1052728 ) , postRow.R ) as TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
							IZY.B( UWY.B( declaration ) )[
								postIndex++
							] = post;
						}
					}
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56820 ) );
					}
				}
				// The object from GZY is assigned and then replaced by the ZU result. EZY, DZY and
				// BZY therefore run after the replacement, so their values land on the object that
				// is kept.
				if( VHB ) {
					LDB( HZY.B( netfile ) , fieldTable , document );
					if( LS( NF.U ) ) {
						FZY.B( UWY.B( declaration ) , GZY.B() );
						FZY.B( UWY.B( declaration ) , ZU( CZY.B( UWY.B( declaration ) ) , BID.B( 1052735 ) , NF.U ) as TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen );
						EZY.B( CZY.B( UWY.B( declaration ) ) , NF.Z );
						DZY.B( CZY.B( UWY.B( declaration ) ) , NF.AB );
						BZY.B( CZY.B( UWY.B( declaration ) ) , NDB( NF.BB ) );
					}
				} else {
					if( !keepForms ) {
						N.XE( BID.B( 56840 ) );
					}
				}
				if( AHB ) {
					LDB( AZY.B( netfile ) , fieldTable , document );
				}
				// For each index, the first table is merged, MCB runs, and then the second table
				// is merged; this order holds for 0 and then 1.
				if( KCB( 0 ) ) {
					LDB( ZYY.B( netfile ) , fieldTable , document );
					MCB( 0 );
					LDB( YYY.B( netfile ) , fieldTable , document );
				}
				if( KCB( 1 ) ) {
					LDB( XYY.B( netfile ) , fieldTable , document );
					MCB( 1 );
					LDB( WYY.B( netfile ) , fieldTable , document );
				}
				if( PBB ) {
					LDB( VYY.B( netfile ) , fieldTable , document );
				}
				if( RBB ) {
					LDB( UYY.B( netfile ) , fieldTable , document );
				}
				if( NBB ) {
					LDB( TYY.B( netfile ) , fieldTable , document );
				}
				if( TDB ) {
					LDB( SYY.B( netfile ) , fieldTable , document );
				}
				if( LBB ) {
					LDB( RYY.B( netfile ) , fieldTable , document );
				}
				if( ICB ) {
					LDB( QYY.B( netfile ) , fieldTable , document );
				}
				if( LS( IF.KE ) ) {
					LDB( PYY.B( netfile ) , fieldTable , document );
				}
				if( LS( IF.LE ) ) {
					LDB( OYY.B( netfile ) , fieldTable , document );
				}
				// KDB runs after all merges and before document is deserialized back.
				KDB( document );
				// This replaces the financial-information object, so only what went through
				// document survives the round trip.
				NYY.B( LYY.B( UWY.B( declaration ) ) , AV( document , new XmlSerializer( typeof( TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres ) ) ) as TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres );
				// The null check comes first because Equals is called on the returned value.
				if( MYY.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) ) != null ) {
					if( MYY.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) ).Equals( BID.B( 1052742 ) ) ) {
						JYY.B( KYY.B( LYY.B( UWY.B( declaration ) ) ) , BID.B( 1043441 ) );
					}
				}
				// The spouse section repeats the serialize, merge and deserialize cycle with a new
				// document. Reassigning document means the financial document is no longer used.
				if( HEB ) {
					YXY.B( UWY.B( declaration ) , IYY.B() );
					HYY.B( BYY.B( UWY.B( declaration ) ) , U.MB );
					GYY.B( BYY.B( UWY.B( declaration ) ) , U.LB );
					FYY.B( BYY.B( UWY.B( declaration ) ) , WU( U.NB ) );
					if( !IF.ML() ) {
						if( IF.AB.Length == 8 ) {
							EYY.B( BYY.B( UWY.B( declaration ) ) , WU( IF.AB ) );
						}
					}
					if( U.KB != 0 ) {
						DYY.B( BYY.B( UWY.B( declaration ) ) , Convert.ToString( U.KB ) );
					}
					if( !U.DG() ) {
						if( U.VB.Equals( BID.B( 1043453 ) ) ) {
							CYY.B( BYY.B( UWY.B( declaration ) ) , BID.B( 1043441 ) );
						}
					}
					document = SPC.BV( CV( BYY.B( UWY.B( declaration ) ) ) );
					LDB( AYY.B( netfile ) , fieldTable , document );
					LDB( ZXY.B( netfile ) , fieldTable , document );
					WGB( document );
					// ZU writes either a fixed value or IF.X formatted with the shared format
					// string, depending on KT.
					if( KT( IF , BID.B( 60506 ) ) ) {
						ZU( document , BID.B( 1052745 ) , BID.B( 1052754 ) );
					} else {
						ZU( document , BID.B( 1052745 ) , string.Format( BID.B( 1048376 ) , IF.X ) );
					}
					YXY.B( UWY.B( declaration ) , AV( document , new XmlSerializer( typeof( TP1DDeclarationFormulaire_TP1DTP1D_Conjoint ) ) ) as TP1DDeclarationFormulaire_TP1DTP1D_Conjoint );
				}
				string firstField = JS( BID.B( 56782 ) , BID.B( 64881 ) );
				string secondField = JS( BID.B( 56782 ) , BID.B( 13404 ) );
				// The section is created only when both values are non-blank after Trim. The
				// identifier is copied only when its untrimmed length is exactly 9.
				if( firstField.Trim().Length != 0 ) {
					if( secondField.Trim().Length != 0 ) {
						WXY.B( UWY.B( declaration ) , XXY.B() );
						VXY.B( TXY.B( UWY.B( declaration ) ) , secondField );
						UXY.B( TXY.B( UWY.B( declaration ) ) , firstField );
						string identifierField = JS( BID.B( 56782 ) , BID.B( 4930 ) );
						if( identifierField.Length == 9 ) {
							SXY.B( TXY.B( UWY.B( declaration ) ) , identifierField );
						}
					}
				}
				// Each count sizes an array that is created only when the count is non-zero, and
				// each fill method then receives the array just assigned.
				int eligibleChildCount = WCB;
				if( eligibleChildCount != 0 ) {
					RXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[ eligibleChildCount ] );
					XCB( QXY.B( UWY.B( declaration ) ) );
				}
				// The child-care section depends on XFB as well as on its own count.
				if( XFB ) {
					int childCareCount = SCB;
					if( childCareCount != 0 ) {
						PXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[ childCareCount ] );
						TCB( OXY.B( UWY.B( declaration ) ) );
					}
				}
				int minorChildCount = BDB;
				if( minorChildCount != 0 ) {
					NXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[ minorChildCount ] );
					CDB( MXY.B( UWY.B( declaration ) ) );
				}
				int dependantCount = YCB;
				if( dependantCount != 0 ) {
					LXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[ dependantCount ] );
					ZCB( KXY.B( UWY.B( declaration ) ) );
				}
				int adultChildCount = EDB;
				if( adultChildCount != 0 ) {
					IXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[ adultChildCount ] );
					FDB( HXY.B( UWY.B( declaration ) ) );
				}
				int caregiverCount = UCB;
				if( caregiverCount != 0 ) {
					GXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturel[ caregiverCount ] );
					VCB( FXY.B( UWY.B( declaration ) ) );
				}
				// Four SF slots are counted by the same tests that the filling blocks below apply,
				// so disabledIndex never passes the array length.
				int disabledCount = 0;
				if( !SF.OB() ) {
					if( SF.F.Length != 0 ) {
						disabledCount++;
					}
				}
				if( !SF.QC() ) {
					if( SF.T.Length != 0 ) {
						disabledCount++;
					}
				}
				if( !SF.AD() ) {
					if( SF.Y.Length != 0 ) {
						disabledCount++;
					}
				}
				if( !SF.KD() ) {
					if( SF.DB.Length != 0 ) {
						disabledCount++;
					}
				}
				if( disabledCount != 0 ) {
					EXY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_Personne_incapacite_significative[ disabledCount ] );
				}
				int disabledIndex = 0;
				if( !SF.OB() ) {
					if( SF.F.Length != 0 ) {
						TP1DDeclarationFormulaire_TP1DTP1D_Personne_incapacite_significative person = DXY.B();
						// D goes through NDB, E is stored as is, G is written only when non-zero,
						// and H only when it has exactly 8 characters.
						if( !SF.KB() ) {
							if( SF.D.Length != 0 ) {
								CXY.B( person , NDB( SF.D ) );
							}
						}
						if( !SF.MB() ) {
							if( SF.E.Length != 0 ) {
								BXY.B( person , SF.E );
							}
						}
						AXY.B( person , SF.F );
						if( SF.G != 0 ) {
							ZWY.B( person , Convert.ToString( SF.G ) );
						}
						if( !SF.SB() ) {
							if( SF.H.Length == 8 ) {
								YWY.B( person , WU( SF.H ) );
							}
						}
						XWY.B( UWY.B( declaration ) )[
							disabledIndex++
						] = person;
					}
				}
				if( !SF.QC() && SF.T.Length != 0 ) {
					TP1DDeclarationFormulaire_TP1DTP1D_Personne_incapacite_significative person = DXY.B();
					if( !SF.MC() ) {
						if( SF.R.Length != 0 ) {
							CXY.B( person , NDB( SF.R ) );
						}
					}
					if( !SF.OC() ) {
						if( SF.S.Length != 0 ) {
							BXY.B( person , SF.S );
						}
					}
					AXY.B( person , SF.T );
					if( SF.U != 0 ) {
						ZWY.B( person , Convert.ToString( SF.U ) );
					}
					if( !SF.UC() ) {
						if( SF.V.Length == 8 ) {
							YWY.B( person , WU( SF.V ) );
						}
					}
					XWY.B( UWY.B( declaration ) )[
						disabledIndex++
					] = person;
				}
				if( !SF.AD() ) {
					if( SF.Y.Length != 0 ) {
						TP1DDeclarationFormulaire_TP1DTP1D_Personne_incapacite_significative person = DXY.B();
						if( !SF.WC() ) {
							if( SF.W.Length != 0 ) {
								CXY.B( person , NDB( SF.W ) );
							}
						}
						if( !SF.YC() ) {
							if( SF.X.Length != 0 ) {
								BXY.B( person , SF.X );
							}
						}
						AXY.B( person , SF.Y );
						if( SF.Z != 0 ) {
							ZWY.B( person , Convert.ToString( SF.Z ) );
						}
						if( !SF.ED() ) {
							if( SF.AB.Length == 8 ) {
								YWY.B( person , WU( SF.AB ) );
							}
						}
						XWY.B( UWY.B( declaration ) )[
							disabledIndex++
						] = person;
					}
				}
				if( !SF.KD() ) {
					if( SF.DB.Length != 0 ) {
						TP1DDeclarationFormulaire_TP1DTP1D_Personne_incapacite_significative person = DXY.B();
						if( !SF.GD() ) {
							if( SF.BB.Length != 0 ) {
								CXY.B( person , NDB( SF.BB ) );
							}
						}
						if( !SF.ID() ) {
							if( SF.CB.Length != 0 ) {
								BXY.B( person , SF.CB );
							}
						}
						AXY.B( person , SF.DB );
						if( SF.EB != 0 ) {
							ZWY.B( person , Convert.ToString( SF.EB ) );
						}
						if( !SF.OD() ) {
							if( SF.FB.Length == 8 ) {
								YWY.B( person , WU( SF.FB ) );
							}
						}
						XWY.B( UWY.B( declaration ) )[
							disabledIndex++
						] = person;
					}
				}
				int formerSpouseCount = QCB;
				if( formerSpouseCount != 0 ) {
					WWY.B( UWY.B( declaration ) , new TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[ formerSpouseCount ] );
					RCB( VWY.B( UWY.B( declaration ) ) );
				}
				// AU receives the completed declaration form together with the caller's context.
				AU( UWY.B( declaration ) , context );
				// The whole tree is serialized into the final document, and GDB adjusts it before
				// QR runs.
				document = SPC.BV( CV( tp1d ) );
				GDB( document );
				try {
					this.QR( document );
				} catch( Exception ex ) {
					// Only the message of the caught exception is carried into the new exception,
					// after the fixed prefix.
					throw new Exception( BID.B( 1043358 ) + ex.Message );
				}
				// Indented formatting with an indentation of 0 places each element on its own line
				// with no leading spaces.
				XmlTextWriter writer = new XmlTextWriter( outputPath , Encoding.UTF8 );
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 0;
				document.Save( writer );
				writer.Flush();
				writer.Close();
			} finally {
				// N.YE runs whether or not building failed, unless keepForms is true.
				if( !keepForms ) {
					N.YE();
				}
			}
		}
		/// <summary>
		/// QCB reads each row of the table and counts those whose name is non-blank after Trim and
		/// whose amount passes MS. For example, three rows where one has a blank name return at
		/// most 2. The count sizes the former-spouse array.
		/// </summary>
		private int QCB {
			get {
				int rowCount = N.CE( BID.B( 12 ) );
				int count = 0;
				for( int index = 0; index < rowCount; index++ ) {
					string name = N.SE( BID.B( 12 ) , BID.B( 3121 ) , index );
					double amount = IS( BID.B( 12 ) , BID.B( 2638 ) , index );
					if( name.Trim().Length != 0 && MS( amount ) ) {
						count++;
					}
				}
				return count;
			}
		}
		#endregion
	}
}

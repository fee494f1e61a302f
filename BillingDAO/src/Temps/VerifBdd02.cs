/*
 * Compares a client DAO database with an empty base (BddVide) and removes from the client the
 * tables, fields, indexes, relations and queries whose names the empty base lacks, plus indexes
 * whose properties differ. Charge methods copy client object names into lists on the StruVerifBdd
 * argument, bRech methods match names case-insensitively, and Suppr methods walk those lists,
 * logging when bCanWriteInFileVerifBddTxt is set and deleting only when bModifBddFrm is set.
 * SupprTableClient, SupprRelationClient and SupprQueryClient read lists that only
 * ChargeNomTableBddClient, ChargeNomRelationBddClient and ChargeNomQueryBddClient fill, so those
 * must run first.
 */
using System;
using System.Collections.Generic;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using DAO;
using Microsoft.VisualBasic;

namespace BillingDAO.Temps
{
	public class VerifBdd02
	{
		/// <summary>
		/// ClassesDAO supplies the VerifBdd01, CopyLibrary and CopyLibraries helpers that the
		/// lookup and deletion methods below call through.
		/// </summary>
		public VerifBdd02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }

		//====================================================================
		//	Charge les index d'une table de la base client
		//====================================================================
		public void ChargeIndexesBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// Clearing first lets the method run once per table without names from the previous
			// table piling up in the list.
			strVerifBddArg.szTabIndexesClient.Clear();

			// Names are added in the order of dsTableClient.Indexes, and SupprIndexClient later
			// reads this list by position instead of the live collection, which shrinks as indexes
			// are deleted.
			for (int lIdxIndex = 0; (lIdxIndex < strVerifBddArg.dsTableClient.Indexes.Count); lIdxIndex++)
			{
				Index dsIndexClient = strVerifBddArg.dsTableClient.Indexes[lIdxIndex];
				strVerifBddArg.szTabIndexesClient.Add(dsIndexClient.Name);
			}
		}

		//====================================================================
		//	Charge les champs d'une table de la base client
		//====================================================================
		public void ChargeFieldsBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// Same pattern as ChargeIndexesBddClient: SupprFieldClient reads field names from this
			// list, so deleting fields from dsTableClient does not shift the names still to be
			// checked.
			strVerifBddArg.szTabFieldsClient.Clear();

			for (int lIdxField = 0; (lIdxField < strVerifBddArg.dsTableClient.Fields.Count); lIdxField++)
			{
				Field dsFieldClient = strVerifBddArg.dsTableClient.Fields[lIdxField];
				strVerifBddArg.szTabFieldsClient.Add(dsFieldClient.Name);
			}
		}

		//====================================================================
		//	Charge les noms des tables de la base client
		//====================================================================
		public void ChargeNomTableBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// Counter and list are reset together so lNbreTotTablesClient always equals the number
			// of names added below; SupprTableClient uses it as its loop bound.
			strVerifBddArg.lNbreTotTablesClient = 0;
			strVerifBddArg.szTabTablesClient.Clear();

			foreach (TableDef dsTableClient in strVerifBddArg.BddClient.TableDefs)
			{
				// Only tables accepted by ClassesDAO.VerifBdd01.bTesteTableBdd are listed, so
				// SupprTableClient never considers the others.
				if (ClassesDAO.VerifBdd01.bTesteTableBdd(dsTableClient))
				{
					strVerifBddArg.szTabTablesClient.Add(dsTableClient.Name);
					strVerifBddArg.lNbreTotTablesClient += 1;
				}
			}
		}

		//====================================================================
		//	Charge les noms des requetes de la base client
		//====================================================================
		public void ChargeNomQueryBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// SupprQueryClient reads this list by position up to the live QueryDefs count, so it
			// must be loaded from the same BddClient before that call.
			strVerifBddArg.szTabQueriesClient.Clear();

			foreach (DAO.QueryDef dsQueryClient in strVerifBddArg.BddClient.QueryDefs)
			{
				strVerifBddArg.szTabQueriesClient.Add(dsQueryClient.Name);
			}
		}

		//====================================================================
		//	Charge les noms des relations de la base client
		//====================================================================
		public void ChargeNomRelationBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// SupprRelationClient bounds its walk of this list by BddClient.Relations.Count, so
			// the two must agree when it runs.
			strVerifBddArg.szTabRelationsClient.Clear();

			foreach (Relation dsRelationClient in strVerifBddArg.BddClient.Relations)
			{
				strVerifBddArg.szTabRelationsClient.Add(dsRelationClient.Name);
			}
		}

		//====================================================================
		//	Recherche si la table de la base client existe dans la table de la base vide
		//====================================================================
		public bool bRechTableBddVide(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Comparison is case-insensitive through Strings.UCase and the loop scans every table
            // without stopping at a match; the result is true if any name matches, e.g. "clients"
            // matches an empty-base table "CLIENTS".
            bool bFound = false;

			for (int i = 0; i < strVerifBddArg.BddVide.TableDefs.Count; i++)
			{
				TableDef dsTableVide = strVerifBddArg.BddVide.TableDefs[i];

				if (Strings.UCase(strVerifBddArg.szTableClientName) == Strings.UCase(dsTableVide.Name))
				{
					bFound = true;
				}
			}

			return bFound;
		}

		//====================================================================
		//	Recherche si la requete de la base client existe dans la table de la base vide
		//====================================================================
		public bool bRechQueryBddVide(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Same case-insensitive full scan as bRechTableBddVide, over the empty base's
            // QueryDefs against szQueryClientName.
            bool bFound = false;

			for (int i = 0; i < strVerifBddArg.BddVide.QueryDefs.Count; i++)
			{
				QueryDef dsQueryVide = strVerifBddArg.BddVide.QueryDefs[i];

				if (Strings.UCase(strVerifBddArg.szQueryClientName) == Strings.UCase(dsQueryVide.Name))
				{
					bFound = true;
				}
			}

			return bFound;
		}

		//====================================================================
		//	Recherche si la relation de la base client existe dans la table de la base vide
		//	Modif 24/04/19 ajout try catch car table introuvable dans base vide
		//====================================================================
		public bool bRechRelationBddVide(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            bool bFound = false;
			
            // Any exception while reading the empty base's Relations is shown through the error
            // dialog and the method returns false, so the caller treats the relation as absent.
            try
			{
				bFound = false;
				for (int i = 0; i < strVerifBddArg.BddVide.Relations.Count; i++)
				{
					Relation dsRelationVide = strVerifBddArg.BddVide.Relations[i];

					if (Strings.UCase(strVerifBddArg.szRelationClientName) == Strings.UCase(dsRelationVide.Name))
					{
						bFound = true;
					}
				}
            }
			catch (Exception ex)
			{
				bFound = false;
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechRelationBddVide", "");
			}
			
            return bFound;
		}

		//====================================================================
		//	Recherche si le field de la base client existe dans la table de la base vide
		//====================================================================
		public bool bRechFieldBddVide(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Searches dsTableVide, which the caller must first set to the empty-base table of the
            // same name; case-insensitive, true if any field name matches.
            bool bFound = false;

			for (int i = 0; i < strVerifBddArg.dsTableVide.Fields.Count; i++)
			{
				Field dsFieldVide = strVerifBddArg.dsTableVide.Fields[i];

				if (Strings.UCase(strVerifBddArg.szFieldClientName) == Strings.UCase(dsFieldVide.Name))
				{
					bFound = true;
				}
			}

			return bFound;
		}

		//====================================================================
		//	Recherche si le index de la base client existe dans la table de la base vide
		//====================================================================
		public bool bRechIndexBddVide(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Same as bRechFieldBddVide but over dsTableVide.Indexes against szIndexClientName.
            bool bFound = false;

			for (int i = 0; (i < strVerifBddArg.dsTableVide.Indexes.Count); i++)
			{
				Index dsIndexVide = strVerifBddArg.dsTableVide.Indexes[i];

				if (Strings.UCase(strVerifBddArg.szIndexClientName) == Strings.UCase(dsIndexVide.Name))
				{
					bFound = true;
				}
			}

			return bFound;
		}

		//====================================================================
		//	Recherche s'il existe une difference entre deux index de deux tables de deux bases differentes
		//====================================================================
		public bool bDifferenceEntreDeuxIndex(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Returns true when the client index named szIndexClientName and the same-named index
            // of dsTableVide differ; other index pairs fail the name test and are skipped. Once
            // true, bFound is never reset, so later pairs cannot clear it.
            bool bFound = false;
			
            for (int lIdxIndexClient = 0; (lIdxIndexClient < strVerifBddArg.dsTableClient.Indexes.Count); lIdxIndexClient++)
			{
				Index dsIndexClient = strVerifBddArg.dsTableClient.Indexes[lIdxIndexClient];

				for (int lIdxIndexVide = 0; (lIdxIndexVide < strVerifBddArg.dsTableVide.Indexes.Count); lIdxIndexVide++)
				{
					Index dsIndexVide = strVerifBddArg.dsTableVide.Indexes[lIdxIndexVide];

					// Both names must match each other and szIndexClientName, all compared
					// case-insensitively.
					if ((Strings.UCase(dsIndexClient.Name) == Strings.UCase(dsIndexVide.Name)) &&
						(Strings.UCase(dsIndexClient.Name) == Strings.UCase(strVerifBddArg.szIndexClientName)))
					{
						// A difference in any of these four flags settles the result; the field
						// comparison below is then skipped.
						if ((dsIndexClient.IgnoreNulls != dsIndexVide.IgnoreNulls) ||
							(dsIndexClient.Primary != dsIndexVide.Primary) ||
							(dsIndexClient.Required != dsIndexVide.Required) ||
							(dsIndexClient.Unique != dsIndexVide.Unique))
						{
							bFound = true;
						}

						if (!bFound)
						{
                            // bLFound is local to this pair and becomes true as soon as any one
                            // field name is shared between the two indexes.
                            bool bLFound = false;
                             
                            // Fields are enumerated through dynamic and cast back to DAO.Field;
                            // for each field of the empty-base index the whole client field list
                            // is searched.
                            dynamic dsFields = dsIndexVide.Fields;
                            {
                                foreach (dynamic currentDsField in dsFields)
                                {
                                    DAO.Field dsFieldVide = (DAO.Field)currentDsField;

                                    dynamic flds = dsIndexClient.Fields;
                                    {

                                        foreach (dynamic currentFld in flds)
                                        {
                                            DAO.Field fld = (DAO.Field)currentFld;

                                            if (Strings.UCase(fld.Name) == Strings.UCase(dsFieldVide.Name))
                                            {
                                                bLFound = true;
                                                // A shared field makes the indexes differ when its
                                                // Attributes differ between the two bases.
                                                if (fld.Attributes != dsFieldVide.Attributes)
                                                {
                                                    bFound = true;
                                                }
                                            }

                                          
                                        }
                                    }

                                }
                            }

                    
                            // If no field of the empty-base index appears in the client index, the
                            // indexes count as different. Example: empty-base fields (Id), client
                            // fields (Code): no name matches, bLFound stays false, result true.
                            if (!bLFound)
                            {
                                bFound = true;
                            }
						}
					}
				}
			}
			
            return bFound;
		}

		//====================================================================
		//	Recherche si le index de la base vide existe dans la base client
		//====================================================================
		public bool bRechIndexBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// Linear, case-insensitive search of the szTabIndexesClient list for szIndexVideName
			// that stops at the first match; an empty list returns false without entering the
			// loop.
			int cpt = 0;
            bool bLFound = false;
            bool bFound = false;

			if (strVerifBddArg.szTabIndexesClient.Count > 0)
			{
				while (!bLFound)
				{
					if (Strings.UCase(strVerifBddArg.szIndexVideName) == Strings.UCase(strVerifBddArg.szTabIndexesClient[cpt]))
					{
						bLFound = true;
						bFound = true;
					}
					cpt += 1;

					// End test after each step: with two names, cpt reaches 2 after the second
					// comparison and 2 > 1 ends the loop, so positions 0 to Count-1 are each read
					// once unless a match stops it earlier.
					if (cpt > strVerifBddArg.szTabIndexesClient.Count - 1)
					{
						bLFound = true;
					}
				}
			}

			return bFound;
		}

		//====================================================================
		//	Recherche si la relation de la base vide existe dans la base client
		//====================================================================
		public bool bRechRelationBddClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			// Same search as bRechIndexBddClient, over szTabRelationsClient for
			// szRelationVideName.
			int cpt = 0;
			bool bLFound = false;
			bool bFound = false;

			// The guard and the end test use the size of szTabRelationsClient, so relations
			// created on the client since the list was loaded are not indexed.
			if (strVerifBddArg.szTabRelationsClient.Count > 0)
			{
				while (!bLFound)
				{
					if (Strings.UCase(strVerifBddArg.szRelationVideName) == Strings.UCase(strVerifBddArg.szTabRelationsClient[cpt]))
					{
						bLFound = true;
						bFound = true;
					}
					cpt += 1;

					if (cpt > strVerifBddArg.szTabRelationsClient.Count - 1)
					{
						bLFound = true;
					}
				}
			}

			return bFound;
		}

		//====================================================================
		//	suppression des index de la table client
		//====================================================================
		private void SupprimerIndexKeysVerifBdd(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            // Names are copied first and deleted afterwards by name, because deleting from
            // dsTableClient.Indexes while walking it by position would shift the remaining
            // entries.
            List<string> tabIndexesClient = new List<string>();

			for (int i = 0; i < strVerifBddArg.BddClient.TableDefs.Count; i++)
			{
				TableDef dsTableClient = strVerifBddArg.BddClient.TableDefs[i];

				// Only the client table whose name matches szTableClientName (passed through
				// szNullVide, compared case-insensitively) has its indexes removed.
				if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.szTableClientName)) == Strings.UCase(dsTableClient.Name))
				{
					for (int lIdxIndexClient = 0; (lIdxIndexClient < dsTableClient.Indexes.Count); lIdxIndexClient++)
					{
                        Index dsIndexClient = dsTableClient.Indexes[lIdxIndexClient];
                        tabIndexesClient.Add(dsIndexClient.Name);
					}

					// nb is read before any deletion; every index of the table is then deleted,
					// whether or not the empty base has it, and nb = 0 skips the loop entirely.
					int nb = dsTableClient.Indexes.Count;
					int lIdxIndexClient1 = 0;
                    if (nb > 0)
					{
                        bool bFound = false;
						while (!bFound)
						{
							dsTableClient.Indexes.Delete(tabIndexesClient[lIdxIndexClient1]);

							lIdxIndexClient1 += 1;

							if (lIdxIndexClient1 > nb - 1)
							{
								bFound = true;
							}
						}
					}
				}
			}
		}

		//====================================================================
		//	supression des champs de la base client absents de la base vide
		//====================================================================
		public void SupprFieldClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            string szTxt;
			string szMsgErr;

            try
			{
				// Every client table accepted by bTesteTableBdd is visited; tables absent from the
				// empty base are left untouched here.
				for (int i = 0; i < strVerifBddArg.BddClient.TableDefs.Count; i++)
				{
					strVerifBddArg.dsTableClient = strVerifBddArg.BddClient.TableDefs[i];
					if (ClassesDAO.VerifBdd01.bTesteTableBdd(strVerifBddArg.dsTableClient))
					{
						// Reset per table so SupprimerIndexKeysVerifBdd runs at most once per
						// table, just before its first field deletion.
						bool bDelIndexKeys = false;
						strVerifBddArg.szTableClientName = strVerifBddArg.dsTableClient.Name;

						ChargeFieldsBddClient(strVerifBddArg);

						if (bRechTableBddVide(strVerifBddArg))
						{
							// Fetches the empty-base table by the client's name, after
							// bRechTableBddVide has confirmed a case-insensitive match.
							strVerifBddArg.dsTableVide = strVerifBddArg.BddVide.TableDefs[strVerifBddArg.szTableClientName];
							bool bFound = false;
							// nb is read before any deletion and matches the length of
							// szTabFieldsClient, so positions 0 to nb-1 stay valid while fields
							// are removed.
							int nb = strVerifBddArg.dsTableClient.Fields.Count;
							int lIdxField = 0;
							if (nb > 0)
							{
								while (!bFound)
								{
									strVerifBddArg.szFieldClientName = strVerifBddArg.szTabFieldsClient[lIdxField];

									if (!bRechFieldBddVide(strVerifBddArg))
									{
										// field non trouvé dans la base vide
										if (strVerifBddArg.bModifBddFrm)
										{
											// The table's indexes are dropped before the first
											// field removal, so no index still lists the field
											// when Fields.Delete runs.
											if (!bDelIndexKeys)
											{
												SupprimerIndexKeysVerifBdd(strVerifBddArg);
												bDelIndexKeys = true;
											}

											strVerifBddArg.dsTableClient.Fields.Delete(strVerifBddArg.szFieldClientName);
										}

										// The line is written whether or not the deletion was
										// made, e.g. "Table T champ F supprime ".
										if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
										{
											szTxt = "Table " + strVerifBddArg.szTableClientName;
											szTxt = szTxt + " champ " + strVerifBddArg.szFieldClientName;
											szTxt = szTxt + " supprime ";
											ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szTxt);
										}
									}

									lIdxField += 1;

									if (lIdxField > nb - 1)
									{
										bFound = true;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                // The catch sits outside the table loop, so processing stops at the first error;
                // the message gives the base name, a tab, then the table and field being handled.
                szMsgErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\t";
				szMsgErr = szMsgErr + strVerifBddArg.szTableClientName + " / " + strVerifBddArg.szFieldClientName;
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprFieldClient", szMsgErr, EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
			}
		}

		//====================================================================
		//	supression des index de la base client
		//====================================================================
		public void SupprIndexClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
            string szMsgErr;

            try
			{
                {
                    bool bDeleteIndex;
                    int lIdxIndexClient;
                    // Visits each client table accepted by bTesteTableBdd and checks only those
                    // that also exist in the empty base.
                    for (int i = 0; (i < strVerifBddArg.BddClient.TableDefs.Count); i++)
					{
						strVerifBddArg.dsTableClient = strVerifBddArg.BddClient.TableDefs[i]; 
						if (ClassesDAO.VerifBdd01.bTesteTableBdd(strVerifBddArg.dsTableClient))
						{
							strVerifBddArg.szTableClientName = strVerifBddArg.dsTableClient.Name;

							ChargeIndexesBddClient(strVerifBddArg);

							if (bRechTableBddVide(strVerifBddArg))
							{
								strVerifBddArg.dsTableVide = strVerifBddArg.BddVide.TableDefs[strVerifBddArg.szTableClientName];

								string szTxt;

								bool bFound = false;
								// nb is taken before any deletion and matches the
								// szTabIndexesClient list loaded just above.
								int nb = strVerifBddArg.dsTableClient.Indexes.Count;
								lIdxIndexClient = 0;
                                if (nb > 0)
								{
									while (!bFound)
									{
										// Read by position from the list so earlier deletions from
										// the live Indexes collection do not shift the names.
										strVerifBddArg.szIndexClientName = strVerifBddArg.szTabIndexesClient[lIdxIndexClient];
										bDeleteIndex = false;

										// si l'index de la base client ne se trouve pas dans la base vide
										if (!bRechIndexBddVide(strVerifBddArg))
										{
											bDeleteIndex = true;
										}

										// si l'index de la base vide et l'index de la base client existe
										// mais ont des different dans leur proprietes
										if (!bDeleteIndex)
										{
											// Only checked when the index exists in the empty
											// base; bDifferenceEntreDeuxIndex reads the live
											// dsTableClient.Indexes, where this index is still
											// present.
											if (bDifferenceEntreDeuxIndex(strVerifBddArg))
											{
												bDeleteIndex = true;
											}
										}

										if (bDeleteIndex)
										{
											if (strVerifBddArg.bModifBddFrm)
											{
												strVerifBddArg.dsTableClient.Indexes.Delete(strVerifBddArg.szIndexClientName);
											}

											// Logged even when bModifBddFrm is false, so a run
											// without modification still reports every index it
											// would remove.
											if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
											{
												szTxt = "Table " + strVerifBddArg.szTableClientName;
												szTxt = szTxt + " index " + strVerifBddArg.szIndexClientName;
												szTxt = szTxt + " supprime ";
												ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szTxt);
											}
										}

										lIdxIndexClient += 1;

										if (lIdxIndexClient > nb - 1)
										{
											bFound = true;
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
                // The message uses line breaks and passes EnumWithArgLineCmde.Yes, where the other
                // Suppr methods pass No.
                szMsgErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
				szMsgErr = szMsgErr + "Index : " + strVerifBddArg.szIndexClientName + "\r\n";
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprIndexClient", szMsgErr, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes);
			}
		}

		//====================================================================
		//	supression des tables de la base client
		//====================================================================
		public void SupprTableClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			int lIdxTableClient;
            string szTxt;
            string szMsgErr;

            try
			{
				lIdxTableClient = 0;

				// Relies on szTabTablesClient and lNbreTotTablesClient from
				// ChargeNomTableBddClient; with a count of zero nothing runs.
				if (strVerifBddArg.lNbreTotTablesClient > 0)
				{
					bool bFound = false;
					while (!bFound)
					{
						strVerifBddArg.szTableClientName = strVerifBddArg.szTabTablesClient[lIdxTableClient];
						strVerifBddArg.dsTableClient = strVerifBddArg.BddClient.TableDefs[strVerifBddArg.szTableClientName];

						if (!bRechTableBddVide(strVerifBddArg))
						{
							// Skips names whose first four characters are "MSys" in any case:
							// Mid(name, 1, 4) of "MSysObjects" is "MSys", so that table is kept
							// even though the empty base lacks it.
							if (Strings.UCase(Strings.Mid(strVerifBddArg.szTableClientName, 1, 4)) != Strings.UCase("MSys"))
							{
								// Logged before the delete, and logged even when bModifBddFrm is
								// false.
								if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
								{
									szTxt = "Table " + strVerifBddArg.szTableClientName;
									szTxt = szTxt + " supprimee";

									ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szTxt);
								}

								if (strVerifBddArg.bModifBddFrm)
								{
									// Deleting by name from TableDefs does not disturb the walk,
									// which follows the name list rather than the collection.
									strVerifBddArg.BddClient.TableDefs.Delete(strVerifBddArg.szTableClientName);
								}
							}
						}

						lIdxTableClient += 1;

						if (lIdxTableClient > strVerifBddArg.lNbreTotTablesClient - 1)
						{
							bFound = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
                szMsgErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";

				szMsgErr = szMsgErr + "Table : " + strVerifBddArg.szTableClientName + "\r\n";
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprTableClient", szMsgErr, EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
			}
		}

		//====================================================================
		//	supression des Relations de la base client
		//====================================================================
		public void SupprRelationClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			int cpt;
            int lNbreRelation;
            string szTxt;
			string szMsgErr;

            try
			{
				cpt = 0;

				// The bound comes from the live Relations count while names come from
				// szTabRelationsClient, so ChargeNomRelationBddClient must have loaded the list
				// from this BddClient with no relations added or removed since.
				lNbreRelation = strVerifBddArg.BddClient.Relations.Count;
				if (lNbreRelation > 0)
				{
					bool bFound = false;
					while (!bFound)
					{
						strVerifBddArg.szRelationClientName = strVerifBddArg.szTabRelationsClient[cpt];

						// Kept in dsRelationClient so the result line can name its Table and
						// ForeignTable.
						strVerifBddArg.dsRelationClient = strVerifBddArg.BddClient.Relations[strVerifBddArg.szRelationClientName];

						if (!bRechRelationBddVide(strVerifBddArg))
						{
							// Same case-insensitive "MSys" prefix filter as SupprTableClient.
							if (Strings.UCase(Strings.Mid(strVerifBddArg.szRelationClientName, 1, 4)) != Strings.UCase("MSys"))
							{
								if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
								{
									// Built from dsRelationClient before Relations.Delete runs
									// below, e.g. "Relation 'R' entre la table 'A' et la table 'B'
									// supprimee".
									szTxt = "Relation '" + strVerifBddArg.szRelationClientName;
									szTxt = szTxt + "' entre la table '" + strVerifBddArg.dsRelationClient.Table;
									szTxt = szTxt + "' et la table '" + strVerifBddArg.dsRelationClient.ForeignTable;
									szTxt = szTxt + "' supprimee";

									ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szTxt);
								}

								if (strVerifBddArg.bModifBddFrm)
								{
									strVerifBddArg.BddClient.Relations.Delete(strVerifBddArg.szRelationClientName);
								}
							}
						}

						cpt += 1;

						if (cpt > lNbreRelation - 1)
						{
							bFound = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
                szMsgErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
				szMsgErr = szMsgErr + strVerifBddArg.szRelationClientName + "\r\n";
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprRelationClient", szMsgErr, EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
			}
		}

		//====================================================================
		//	supression des Queries de la base client
		//====================================================================
		public void SupprQueryClient(LibrariesBdd.StruVerifBdd strVerifBddArg)
		{
			int cpt;
			int lNbreQuery;
			string szTxt;
			string szMsgErr;

			try
			{
                cpt = 0;
                // Same precondition as relations: the live QueryDefs count bounds a walk of
                // szTabQueriesClient, which ChargeNomQueryBddClient must have loaded from this
                // BddClient.
                lNbreQuery = strVerifBddArg.BddClient.QueryDefs.Count;
                if (lNbreQuery > 0)
                {
                    bool bFound = false;
                    while (!bFound)
                    {
                        strVerifBddArg.szQueryClientName = strVerifBddArg.szTabQueriesClient[cpt];

                        strVerifBddArg.dsQueryClient = strVerifBddArg.BddClient.QueryDefs[strVerifBddArg.szQueryClientName];

                        // Unlike tables and relations, queries have no "MSys" name filter: every
                        // query absent from the empty base is reported and, with bModifBddFrm,
                        // deleted.
                        if (!bRechQueryBddVide(strVerifBddArg))
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szTxt = "Query '" + strVerifBddArg.szQueryClientName;
                                szTxt = szTxt + "' supprime";

                                ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szTxt);
                            }

                            if (strVerifBddArg.bModifBddFrm)
                            {
                                strVerifBddArg.BddClient.QueryDefs.Delete(strVerifBddArg.szQueryClientName);
                            }
                        }

                        cpt += 1;

                        if (cpt > lNbreQuery - 1)
                        {
                            bFound = true;
                        }
                    }
                }
            }
			catch (Exception ex)
			{
                // The message gives the base name and the query being handled when the exception
                // stopped the loop.
                szMsgErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
				szMsgErr = szMsgErr + strVerifBddArg.szQueryClientName + "\r\n";
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprQueryClient", szMsgErr, EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
			}
		}
	}
}

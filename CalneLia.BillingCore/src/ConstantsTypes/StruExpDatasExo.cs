/*
 * Carries export options: start and end period dates kept as separate day, month and year strings,
 * and flags that choose which exercises and data to update. vRenvDatePeriodeDebut and
 * vRenvDatePeriodeFin join the three strings into a date through CopyLibrary.DateSerial, or give
 * null if any part is blank. RedefinitionParametres then rewrites the flags into one consistent
 * set, so the date strings and flags must be filled before it is called.
 */
using System;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.ConstantsTypes
{
  public class StruExpDatasExo
    {
         public string vszJJ_PeriodePointFinFrm { get; set; }
         public string vszMM_PeriodePointFinFrm { get; set; }
         public string vszAAAA_PeriodePointFinFrm { get; set; }
         public string vszJJ_PeriodePointDebutFrm { get; set; }
         public string vszMM_PeriodePointDebutFrm { get; set; }
         public string vszAAAA_PeriodePointDebutFrm { get; set; }

         public bool bMajExo3LastExercices { get; set; }
         public bool bMajExoAllExercices { get; set; }
         public bool bMajExoBeforeLastExercice { get; set; }
         public bool bMajExoDatasExerciceStandard { get; set; }
         public bool bMajExoExeCpxJouLig { get; set; }
         public bool bMajExoIndicGestion { get; set; }
         public bool bMajExoLastExercice { get; set; }
         public bool bMajExoSectionsAnalytiques { get; set; }
         public bool bMajExoJouExeEntiteNon { get; set; }
         public string szMongoToSqlTypeTraitement { get; set; }
         public bool bMajHistoCollabo { get; set; }
         public bool bMajHistoDossier { get; set; }
         public string szCodeDossier { get; set; }
         public string szFileNameListeCodes { get; set; }
         public string szCodeCollabo { get; set; }
         public string szActionExpDossCoa { get; set; }
         public bool bExporterContactDP { get; set; }
         public bool MajComptesJournaux { get; set; }
         /// <summary>
         /// Created once in the constructor and used only to build dates; Clone copies the
         /// reference, so a clone uses the same instance.
         /// </summary>
         private CopyLibrary CopyLibrary { get; set; }

         public StruExpDatasExo()
        {
            CopyLibrary = new CopyLibrary();
        }

        /// <summary>
        /// Gives null as soon as one of the three end parts is null, empty or whitespace. Otherwise
        /// each part goes through Convert.ToInt32, which throws on text that is not an integer, and
        /// DateSerial receives year, month and day in that order.
        /// </summary>
        public DateTime? vRenvDatePeriodeFin()
        {
            if (!string.IsNullOrWhiteSpace(vszJJ_PeriodePointFinFrm) && !string.IsNullOrWhiteSpace(vszMM_PeriodePointFinFrm) &&
                !string.IsNullOrWhiteSpace(vszAAAA_PeriodePointFinFrm))
            {
                return CopyLibrary.DateSerial(Convert.ToInt32(vszAAAA_PeriodePointFinFrm), Convert.ToInt32(vszMM_PeriodePointFinFrm),
                    Convert.ToInt32(vszJJ_PeriodePointFinFrm));
            }

            return null;
        }

    /// <summary>
    /// Same rule as vRenvDatePeriodeFin, applied to the three start parts.
    /// </summary>
    public DateTime? vRenvDatePeriodeDebut()
    {
        if (!string.IsNullOrWhiteSpace(vszJJ_PeriodePointDebutFrm) && !string.IsNullOrWhiteSpace(vszMM_PeriodePointDebutFrm) &&
            !string.IsNullOrWhiteSpace(vszAAAA_PeriodePointDebutFrm))
        {
            return CopyLibrary.DateSerial(Convert.ToInt32(vszAAAA_PeriodePointDebutFrm), Convert.ToInt32(vszMM_PeriodePointDebutFrm),
                Convert.ToInt32(vszJJ_PeriodePointDebutFrm));
        }

        return null;
    }

        /// <summary>
        /// True when none of the four content flags is set. The range flags are not checked: with
        /// only bMajExoAllExercices set, the result is still true.
        /// </summary>
        public bool bExporterOnlyDates()
        {
            return !MajComptesJournaux && !bMajExoExeCpxJouLig && !bMajExoIndicGestion && !bMajExoSectionsAnalytiques;
        }

        /// <summary>
        /// Always overwrites MajComptesJournaux, whatever its earlier value. It ends true only for
        /// a cabinet entity whose bMajExoJouExeEntiteNon is false; every other case gives false.
        /// </summary>
        private void RedefinitionMajComptesJournaux(bool bEstCabinetEntiteArg)
        {
            if (bEstCabinetEntiteArg)
            {
                if (bMajExoJouExeEntiteNon)
                {
                    MajComptesJournaux = false;
                }
                else
                {
                    MajComptesJournaux = true;
                }
            }
            else
            {
                MajComptesJournaux = false;
            }
        }

        public void RedefinitionParametres(bool bEstCabinetEntiteArg)
        {
            // Runs first and depends only on the argument and bMajExoJouExeEntiteNon, so its
            // result is the same whichever branch follows.
            RedefinitionMajComptesJournaux(bEstCabinetEntiteArg);
            // In standard mode, the caller's range choices and dates are ignored and the flags are
            // set to a fixed preset. Both presets select all exercises; a cabinet entity also
            // turns on analytic sections and the three-last choice.
            if (bMajExoDatasExerciceStandard)
            {
                if (bEstCabinetEntiteArg)
                {
                    bMajExoExeCpxJouLig = false;
                    bMajExoSectionsAnalytiques = true;
                    bMajExoAllExercices = true;
                    bMajExo3LastExercices = true;
                    bMajExoLastExercice = false;
                    bMajExoBeforeLastExercice = false;
                }
                else
                {
                    bMajExoExeCpxJouLig = false;
                    bMajExoSectionsAnalytiques = false;
                    bMajExoAllExercices = true;
                    bMajExo3LastExercices = false;
                    bMajExoLastExercice = false;
                    bMajExoBeforeLastExercice = false;
                }
            }
            else
            {
                // Dates count only when both are complete. If either returns null, one range
                // choice is kept; otherwise the dates take over.
                if (vRenvDatePeriodeDebut() == null || vRenvDatePeriodeFin() == null)
                {
                    // With no range choice selected, the code falls back to all exercises.
                    if ((!bMajExo3LastExercices) && (!bMajExoLastExercice) && (!bMajExoBeforeLastExercice))
                    {
                        bMajExoAllExercices = true;
                    }
                    else
                    {
                        bMajExoAllExercices = false;
                        // The three tests run in order, and each one clears the others, so the
                        // first true flag wins. Example: last and three-last both true: this block
                        // clears three-last and before-last, so the next two tests see false and
                        // only last survives.
                        if (bMajExoLastExercice)
                        {
                            bMajExo3LastExercices = false;
                            bMajExoBeforeLastExercice = false;
                        }

                        // Reached with this flag still true only if last was false. Example:
                        // three-last and before-last true: before-last is cleared here.
                        if (bMajExo3LastExercices)
                        {
                            bMajExoBeforeLastExercice = false;
                            bMajExoLastExercice = false;
                        }

                        if (bMajExoBeforeLastExercice)
                        {
                            bMajExoLastExercice = false;
                            bMajExo3LastExercices = false;
                        }
                    }
                }
                else
                {
                    // A complete date range clears every range flag, including all-exercises, so
                    // only the dates bound the export.
                    bMajExo3LastExercices = false;
                    bMajExoLastExercice = false;
                    bMajExoBeforeLastExercice = false;
                    bMajExoAllExercices = false;
                }
            }
        }

        public void Initialize() { }

        public StruExpDatasExo Clone()
        {
            // Shallow copy: the strings and bools are copied by value, and the CopyLibrary
            // reference is shared with the clone.
            return (StruExpDatasExo)MemberwiseClone();
        }
    }
}

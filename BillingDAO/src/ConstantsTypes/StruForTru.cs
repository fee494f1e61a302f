/*
 * Holds a flat record of flags, text fields, amounts, a nullable record number and a nullable
 * date. Initialize does nothing. On a new instance the bool fields are false, the doubles zero,
 * and the strings and nullable fields null. On a reused instance every field keeps its last value,
 * so callers set each field they read.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
	/// <summary>
	/// Summary description for StruForTru.
	/// </summary>
	public class StruForTru
	{
		public bool      bRensPxRevient;
		public bool      bProRepriseAN;
		public bool      bProNonRevalorisable;
		public bool      bProLigneFacturee;
		public bool      bProForfaitFD;
		public bool      bProduction;
		public bool      bRuptDeux;
		public bool      bProJustificatifFM;
		public bool      bProLigneNonFacturable;
		public string    szLibelleDossier;
		public string    szLibelleMission;
		public string    szProLieu;
		public string    szLibelleProduit;
		public string    szLib;
		public string    szCat;
		public string    szOrigDonnee;
		public string    szFacNumeroPiece;
		public string    szPie;
		public double    lfProQuantiteForfaitActivite;
		public double    lfLfaMontant;
		public double    lfProFacNombre;
		public double    lfPuVAff;
		public double    lfMtVAff;
		public double    lfPuAff;
		public double    lfMtAff;
		public double    lfEcart;
		public int?      vlNoEnregPro;
		public DateTime? vProFacDate;
		
		public void Initialize()
		{
		}
	}
}

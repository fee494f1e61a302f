namespace BillingDAO.Others
{
    /// <summary>
    /// Processing codes of the classes administration (strGestClass.iTypeTraitement), as the
    /// menus of FrmGestionClasses01 set them (nCst1 to nCst16). No menu sets CopyPathFilePlusUnPatch
    /// or CopyPathFileParcPatch: their values are chosen, distinct from the others.
    /// </summary>
    public enum TypeTraitement
    {
        PatchDev = 1,
        PatchPlusUn = 2,
        PatchClient = 3,
        PatchParc = 4,
        CopyClientDev = 5,
        CopyPlusUnDev = 6,
        CopyParcDev = 7,
        CopyDevClient = 8,
        CopyDevPlusUn = 9,
        CopyDevParc = 10,
        CopyClientParc = 11,
        CopyParcClient = 12,
        SauverClientDev = 13,
        SauverPlusUnDev = 14,
        SauverParcDev = 15,
        CopyPathFileClientPatch = 16,
        CopyPathFilePlusUnPatch = 17,
        CopyPathFileParcPatch = 18
    }
}

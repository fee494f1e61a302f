/*
 * Prints the selected items one after another through each file's shell "print" action. Items that
 * are neither files nor an archive file subtype get a message instead. Directories get a specific
 * message that names the path, and other types get one that names the type. Any exception shows a
 * generic print failure.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Events;
  using Events.Ged;
  using Forms.Ged;
  using Services;
  using Services.Models;
  using Services.Models.Ged;

  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Windows.Forms;

  internal class PrintGedItemsCommand : GedItemsCommand
  {
    #region Constructors
    public PrintGedItemsCommand(GedLibrary gedLibrary, GedDialogBoxDisplayService gedDialogBoxDisplayService)
    {
      GedLibrary = gedLibrary;
      DialogBoxDisplayService = gedDialogBoxDisplayService;
    }
    #endregion

    #region Properties

    private GedLibrary GedLibrary { get; }

    private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

    #endregion

    #region Methods

    public override void Execute()
    {
      // A null or empty selection does nothing.
      if (Items == null || Items.Count < 1)
      {
        return;
      }

      try
      {
        foreach (var item in Items)
        {
          // The library decides which items are printable; everything else falls to the message
          // branch below.
          if (GedLibrary.IsFileOrArchiveFileSubType(item))
          {
            // UseShellExecute must be true for a verb to apply; the print action comes from the
            // file type's registration in Windows.
            var process = new Process
            {
              StartInfo =
              {
                FileName = item.Path,
                UseShellExecute = true,
                Verb = "print"
              }
            };

            // When a new process is started, blocks until the print handler exits, so files print
            // one after another. Any exception ends the loop, and the remaining items are not printed.
            if (process.Start())
            {
              process.WaitForExit();
            }
          }
          else
          {
            if (item.Type == GedItemType.Directory)
            {
              DialogBoxDisplayService.NotifyUserPrintOperationFailed("Impression impossible pour un répertoire : " + item.Path);
            }
            else
            {
              DialogBoxDisplayService.NotifyUserPrintOperationFailed($"Impression non supportée pour le type {item.Type}");
            }
          }
        }
      }
      catch
      {
	      DialogBoxDisplayService.NotifyUserPrintOperationFailed();
      }
    }

    #endregion
  }
}

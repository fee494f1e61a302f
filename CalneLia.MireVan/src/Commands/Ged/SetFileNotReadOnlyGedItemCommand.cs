/*
 * Clears the read-only state of one GED file or archive file through GedService and announces the
 * change. Null items and items of other types are ignored. When EventAggregator is set, an
 * opened-file message with null goes out before the change, and a changed-item message for the
 * parent of the returned item goes out after it. Failures are reported with dialogs rather than
 * thrown.
 */
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using System;

namespace CalneLia.MireVan.Commands.Ged
{
    internal class SetFileNotReadOnlyGedItemCommand : GedItemCommand
    {
        public SetFileNotReadOnlyGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService)
        {
            GedService = gedService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
        }

        private GedService GedService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (Item == null)
            {
                return;
            }

            if (Item.Type != GedItemType.ArchiveFile && Item.Type != GedItemType.SingleFile)
            {
                return;
            }

            // Published before the try block, so subscribers get it even when the change then
            // fails; with no aggregator set, no messages go out but the change still runs.
            EventAggregator?.Publish(new GedFileOpenedMessage(null));

            try
            {
                var updateFileItem = GedService.SetFileNotReadOnly(Item);
                // Carries the parent of the updated item, not the item itself.
                EventAggregator?.Publish(new GedItemChangedMessage(updateFileItem.Parent));
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException gets a message naming the item; every other exception
                // gets the generic failure message.
                this.DialogBoxDisplayService.NotifyUserFileCannotSetNotInStateReadOnly(Item.Text);
                return;
            }
            catch (Exception)
            {
                this.DialogBoxDisplayService.NotifyUserChangeStateReadOnlyOperationFailed();
                return;
            }
        }
    }
}

/*
 * Pastes a template item held on the clipboard under the current template item; the clipboard
 * holds a backslash-separated path and a copy flag. A copy pastes a clone of the source. A move
 * first detaches the source from its old parent and publishes a deletion. In both cases the item
 * then gets a text that is unique among its new siblings, and a creation is published.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Events;
  using Events.Ged;
  using Models;
  using Services.Models;

  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  internal class PasteGedTemplateItemCommand : CommandBase, IGedTemplateItemCommand
  {
    #region Properties

    public GedTemplateItem TemplateItem { get; set; }

    #endregion

    #region Methods

    public override void Execute()
    {
      if (TemplateItem == null)
      {
        return;
      }

      var e = GetFromClipboard();
      var path = e?.Item;
      if (path == null)
      {
        return;
      }

      var sourceItem = GetSourceItem(path);
      if (sourceItem == null)
      {
        return;
      }

      if (!e.Copy)
      {
        // The loop walks from the target up through its parents; if it meets the source, the
        // target is the source or one of its descendants, and the move is dropped.
        for (var p = TemplateItem; p != null; p = p.Parent)
        {
          if (p == sourceItem)
          {
            return;
          }
        }

        var previousParent = sourceItem.Parent;
        // The item is removed before it is renamed, so a move within the same parent does not
        // clash with the item's own old text.
        previousParent.Remove(sourceItem);
        EventAggregator.Instance.Publish(new GedTemplateItemDeletedMessage(sourceItem, previousParent));
      }

      var item = e.Copy ? sourceItem.Clone() : sourceItem;
      item.Text = GetNewItemText(item.Text, TemplateItem);
      item.Name = item.Text;

      TemplateItem.Add(item);
      EventAggregator.Instance.Publish(new GedTemplateItemCreatedMessage(item));
    }

    internal bool ClipboardContainsData()
    {
      var data = Clipboard.GetDataObject();
      // The format name is the holder type's full name, so only data stored under that exact
      // generic type is recognised.
      var format = typeof(ClipboardDataHolder<string>).FullName;
      return data.GetDataPresent(format);
    }

    private ClipboardDataHolder<string> GetFromClipboard()
    {
      var data = Clipboard.GetDataObject();
      var format = typeof(ClipboardDataHolder<string>).FullName;
      ClipboardDataHolder<string> value = null;
      if (data.GetDataPresent(format))
      {
        value = data.GetData(format) as ClipboardDataHolder<string>;
      }

      return value;
    }

    private GedTemplateItem GetSourceItem(string fullPath)
    {
      // The path is split on backslashes, and the segments are resolved through the owner's
      // FindItem.
      var paths = fullPath.Split('\\').ToList();
      return TemplateItem.Owner.FindItem(paths);
    }

    /// <summary>
    /// The method appends " (n)", counting from 1, until no child of the parent has that text. For
    /// example, with "Doc" and "Doc (1)" present, "Doc" becomes "Doc (2)". A null Items list
    /// returns the text unchanged.
    /// </summary>
    private string GetNewItemText(string text, GedTemplateItem parent)
    {
      var newItemText = text;
      var existingItem = parent.Items?.Find((i) => i.Text == newItemText);
      var index = 1;
      while (existingItem != null)
      {
        newItemText = text + string.Format(" ({0})", index);
        index++;
        existingItem = parent.Items?.Find((i) => i.Text == newItemText);
      }

      return newItemText;
    }

    #endregion
  }
}

// Stand-in for GroupedComboBox (no registry serves it): only the members the match dialog uses.
// A ComboBox bound to a list whose items carry a group; the drop-down shows each group's name
// at the right of its first item. The items are sorted by group, then by display text, unless
// NoAutoSort was called, which keeps the list's own order.
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public class GroupedComboBox : ComboBox
{
    private bool autoSort = true;

    public GroupedComboBox()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
    }

    /// <summary>Name of the item property that holds its group.</summary>
    public string GroupMember { get; set; }

    public new object DataSource
    {
        get { return base.DataSource; }
        set
        {
            if (autoSort && value is IEnumerable list)
                value = new ArrayList(list.Cast<object>().OrderBy(GroupOf).ThenBy(GetItemText).ToArray());
            base.DataSource = value;
            // Mono sizes the drop-down as item count x item height, so a group's name shares the
            // row of its first item, and the drop-down is made wide enough for both.
            using (Font bold = new Font(Font, FontStyle.Bold))
                DropDownWidth = Items.Cast<object>().Select(i => TextRenderer.MeasureText(GetItemText(i), Font).Width + TextRenderer.MeasureText(GroupOf(i), bold).Width + 20).Concat(new[] { Width }).Max();
        }
    }

    /// <summary>Keeps the items in the order of the bound list.</summary>
    public void NoAutoSort()
    {
        autoSort = false;
    }

    private string GroupOf(object item)
    {
        return string.IsNullOrEmpty(GroupMember) ? "" : (FilterItemOnProperty(item, GroupMember) ?? "").ToString();
    }

    private bool StartsGroup(int index)
    {
        string group = GroupOf(Items[index]);
        return group != "" && (index == 0 || GroupOf(Items[index - 1]) != group);
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0) return;
        Rectangle bounds = e.Bounds;
        bool inList = (e.State & DrawItemState.ComboBoxEdit) == 0;
        if (inList && StartsGroup(e.Index))
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, GroupOf(Items[e.Index]), bold, bounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        if (inList && GroupOf(Items[e.Index]) != "") bounds.X += 10;
        TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, bounds, (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter);
    }
}

// Stand-in for GroupedComboBox (no registry serves it): only the members the match dialog uses.
// A ComboBox bound to a list whose items carry a group; the drop-down shows each group's name
// above its first item. The items are sorted by group, then by display text, unless NoAutoSort
// was called, which keeps the list's own order.
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public class GroupedComboBox : ComboBox
{
    private bool autoSort = true;

    public GroupedComboBox()
    {
        DrawMode = DrawMode.OwnerDrawVariable;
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

    protected override void OnMeasureItem(MeasureItemEventArgs e)
    {
        e.ItemHeight = Font.Height + 2;
        if (e.Index >= 0 && StartsGroup(e.Index)) e.ItemHeight *= 2;
        base.OnMeasureItem(e);
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0) return;
        Rectangle bounds = e.Bounds;
        bool inList = (e.State & DrawItemState.ComboBoxEdit) == 0;
        if (inList && StartsGroup(e.Index))
        {
            int header = bounds.Height / 2;
            Rectangle top = new Rectangle(bounds.X, bounds.Y, bounds.Width, header);
            e.Graphics.FillRectangle(SystemBrushes.Window, top);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, GroupOf(Items[e.Index]), bold, top, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
            bounds = new Rectangle(bounds.X, bounds.Y + header, bounds.Width, bounds.Height - header);
        }
        if (inList && GroupOf(Items[e.Index]) != "") bounds.X += 10;
        TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, bounds, (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter);
    }
}

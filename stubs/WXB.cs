// Stand-in for the WXB rich-text package, which cannot be had here: a SymbolText keeps its text
// and the click handler it was given; a click hands the handler the node clicked.
using System;

namespace WXB
{
    public class NodeBase { }

    public class Text_Node : NodeBase
    {
        public string Text { get; set; }
    }

    public class SymbolText : UnityEngine.UI.Text
    {
        public Action<NodeBase> OnClick;
    }
}

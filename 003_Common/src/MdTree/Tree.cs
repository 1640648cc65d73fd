using Common.Interface;

namespace Common.MdTree
{
    /// <summary>
    /// A first-child/next-sibling tree of TreeNode; AddChild keeps the links of the nodes consistent.
    /// </summary>
    public class Tree
    {
        TreeNode _root;

        public TreeNode Root
        {
            get { return _root; }
        }

        // Constructor.
        public Tree(IElement rootElement)
        {
            _root = new TreeNode(rootElement);
        }

        // Appends child as the last child of parent.
        public void AddChild(TreeNode parent, TreeNode child)
        {
            child.Parent = parent;
            child.NextSib = null;
            if (parent.FirstChild == null)
            {
                child.LastSib = null;
                parent.FirstChild = child;
                return;
            }

            TreeNode last = parent.FirstChild;
            while (last.NextSib != null)
            {
                last = last.NextSib;
            }
            last.NextSib = child;
            child.LastSib = last;
        }
    }
}

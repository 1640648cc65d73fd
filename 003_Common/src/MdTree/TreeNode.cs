/*
 * Holds one node of a tree stored as first-child and next-sibling links, each carrying an IElement
 * plus selection and expansion flags. Every setter assigns only its own field, so code that links
 * nodes must keep parent, child and sibling references consistent itself; Children, IsRoot and
 * IsLeaf just read those links.
 */
using System.Collections.Generic;
using Common.Interface;
using System.Xml.Serialization;

namespace Common.MdTree
{
    public class TreeNode
    {
        IElement _element;
        TreeNode _firstChild;
        TreeNode _nextSib;
        TreeNode _lastSib;
        TreeNode _parent;
        bool _isSelected = false;
        bool _isExpanded = false;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }

        public IElement Element
        {
            get { return _element; }
            set { _element = value; }
        }

        public List<TreeNode> Children
        {
            get 
            { 
                // Builds a new list on each call by following _nextSib from _firstChild, so
                // changing the returned list leaves the tree unchanged; with no first child it
                // comes back empty.
                List<TreeNode> oList=new List<TreeNode>();
                TreeNode firstChildNode=_firstChild;
                while(firstChildNode!=null)
                {
                    oList.Add(firstChildNode);
                    firstChildNode = firstChildNode._nextSib;
                }
                return oList;
            }
        }

        public TreeNode FirstChild
        {
            get { return _firstChild; }
            set { _firstChild = value; }
        }
        public TreeNode LastSib
        {
            get { return _lastSib; }
            set { _lastSib = value; }
        }

        public TreeNode NextSib
        {
            get { return _nextSib; }
            set { _nextSib = value; }
        }

        public TreeNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public bool IsRoot
        {
            // Only the parent link decides this, so a node not yet attached anywhere also reports
            // true.
            get { return _parent == null; }
        }
        public bool IsLeaf
        {
            // Only _firstChild is checked.
            get { return _firstChild == null; }
        }

        // Constructor.
        public TreeNode()
        {
            _element = null;
            _firstChild = null;
            _nextSib = null;
            _lastSib = null;
            _parent = null;
        }

        // Constructor.
        public TreeNode(IElement element)
        {
            // All links start null; the node joins a tree only once a caller sets them.
            _element = element;
            _firstChild = null;
            _lastSib = null;
            _nextSib = null;
            _parent = null;
        }
    }
}

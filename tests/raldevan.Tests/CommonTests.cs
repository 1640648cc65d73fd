using System;
using System.IO;
using Common;
using Common.Interface;
using Common.MdTree;
using Xunit;

namespace raldevan.Tests
{
    public class CommonTests
    {
        class Element : IElement
        {
            public Guid Id { get; } = Guid.NewGuid();
            public string Name { get; set; }
        }

        [Fact]
        public void TreeAddChildLinksSiblingsInOrder()
        {
            var tree = new Tree(new Element { Name = "root" });
            var a = new TreeNode(new Element { Name = "a" });
            var b = new TreeNode(new Element { Name = "b" });
            tree.AddChild(tree.Root, a);
            tree.AddChild(tree.Root, b);

            Assert.Equal(new[] { a, b }, tree.Root.Children);
            Assert.Same(tree.Root, b.Parent);
            Assert.Same(a, b.LastSib);
            Assert.False(a.IsRoot);
            Assert.True(tree.Root.IsRoot);
        }
    }
}

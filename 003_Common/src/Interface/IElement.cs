using System;

namespace Common.Interface
{
    /// <summary>
    /// The data that a TreeNode carries.
    /// </summary>
    public interface IElement
    {
        Guid Id { get; }

        string Name { get; }
    }
}

/*
 * Enumerations for assertion conditions, collection access and implicit-use kinds and targets; the
 * last three are combinable bit flags.
 */
using System;

namespace raldevan.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 sets bits 2 and 4, so a test for ModifyExistingContent also matches UpdatedContent.
        /// </summary>
        UpdatedContent = 6
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// 7 combines Access, Assign and InstantiatedWithFixedConstructorSignature (1|2|4), leaving
        /// out the 8 bit.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// 3 is Itself|Members; Default and Itself share the value 1.
        /// </summary>
        WithMembers = 3
    }
}

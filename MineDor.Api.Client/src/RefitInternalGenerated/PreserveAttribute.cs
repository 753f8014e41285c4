namespace RefitInternalGenerated
{
    using System;

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("InterfaceStubGeneratorV3", "13.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::RefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(AttributeTargets.Class)]
    sealed class PreserveAttribute
        : global::System.Attribute
    {
    }
}

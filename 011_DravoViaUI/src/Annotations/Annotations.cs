using System;

namespace DravoVia.UI.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could be <c>null</c> sometimes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event)]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the value of the marked element can never be <c>null</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the marked attribute makes the symbols it is applied to count as used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.GenericParameter)]
    public sealed class MeansImplicitUseAttribute : Attribute
    {
        public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
        {
            TargetFlags = targetFlags;
        }

        public ImplicitUseTargetFlags TargetFlags { get; }
    }

    /// <summary>
    /// Which symbols count as used: the marked one, its members, or both.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }

    /// <summary>
    /// Indicates that the value of the marked type (or its derivatives)
    /// cannot be compared using '==' or '!=' operators and <c>Equals()</c>
    /// should be used instead. However, using '==' or '!=' for comparison
    /// with <c>null</c> is always permitted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute { }

    /// <summary>
    /// When applied to a target attribute, specifies a requirement for any type marked
    /// with the target attribute to implement or inherit specific type or types.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent)] // Specify requirement
    /// public class ComponentAttribute : Attribute { }
    /// [Component] // ComponentAttribute requires implementing IComponent interface
    /// public class MyComponent : IComponent { }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            BaseType = baseType;
        }

        [NotNull] public Type BaseType { get; }
    }

    /// <summary>
    /// Indicates that marked element should be localized or not.
    /// </summary>
    /// <example><code>
    /// [LocalizationRequiredAttribute(true)]
    /// public class Foo {
    ///   private string str = "my string"; // Warning: Localizable string
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>Initializes with <see cref="Required"/> == true.</summary>
        public LocalizationRequiredAttribute() : this(true) { }
        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        /// <summary>Is marked element localizable or not?</summary>
        public bool Required { get; }
    }

    /// <summary>
    /// Indicates that the function argument should be a format string (like in <see cref="string.Format(string,object[])"/>).
    /// Use this attribute for custom wrappers similar to <c>System.String.Format(String, Object[])</c>.
    /// </summary>
    /// <example><code>
    /// [StringFormatMethod("message")]
    /// void ShowError(string message, params object[] args) { /* do something */ }
    /// void Foo() {
    ///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
    /// }
    /// </code></example>
    [AttributeUsage(
      AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        public StringFormatMethodAttribute([NotNull] string formatParameterName)
        {
            FormatParameterName = formatParameterName;
        }

        [NotNull] public string FormatParameterName { get; }
    }

    /// <summary>
    /// Indicates that the marked parameter is a message template for structured logging.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class StructuredMessageTemplateAttribute : Attribute { }

    /// <summary>
    /// Use this annotation to specify a type that contains static or const fields
    /// with values for the annotated property/field/parameter.
    /// </summary>
    /// <example><code>
    /// public enum Types {
    ///   Type1, Type2
    /// }
    /// public class Foo {
    ///   [ValueProvider('Types') public string Bar { get; set; }
    ///
    ///   void Test() {
    ///     Bar = Types.Type1; // Warning: Cannot convert type 'UserQuery.Types' to 'string'
    ///     Bar = "xxx";       // Warning: Value 'xxx' is not found for 'Types'
    ///   }
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    public sealed class ValueProviderAttribute : Attribute
    {
        public ValueProviderAttribute([NotNull] string name)
        {
            Name = name;
        }

        [NotNull] public string Name { get; }
    }

    /// <summary>
    /// Use this annotation to specify a value range for the annotated method/property/parameter.
    /// </summary>
    /// <example><code>
    /// public void Create([ValueRange(1,100)] int width, [ValueRange(1,100)] int height) {  }
    /// void Test() {
    ///   Create(-1, 9999); // Warning: the -1 and 999 literal out-of-range
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property |
                    AttributeTargets.Field | AttributeTargets.Parameter |
                    AttributeTargets.Property | AttributeTargets.Delegate,
                    AllowMultiple = true)]
    public sealed class ValueRangeAttribute : Attribute
    {
        readonly object from;
        readonly object to;

        public object From { get { return from; } }
        public object To { get { return to; } }

        public ValueRangeAttribute(long from, long to)
        {
            this.from = from;
            this.to = to;
        }
        public ValueRangeAttribute(ulong from, ulong to)
        {
            this.from = from;
            this.to = to;
        }
        public ValueRangeAttribute(long value)
        { this.from = this.to = value; }
        public ValueRangeAttribute(ulong value)
        { this.from = this.to = value; }
    }

    /// <summary>
    /// Indicates that the function argument should be a string literal and match one
    /// of the parameters of the caller function.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute { }

    /// <summary>
    /// Indicates that the method is contained in a type that implements
    /// <c>System.ComponentModel.INotifyPropertyChanged</c> interface
    /// and this method is used to notify that a property value has changed.
    /// </summary>
    /// <example><code>
    /// public class Foo : INotifyPropertyChanged {
    ///   public event PropertyChangedEventHandler PropertyChanged;
    ///
    ///   [NotifyPropertyChangedInvocator]
    ///   protected virtual void NotifyChanged(string propertyName) { + ... }
    ///
    ///   string name;
    ///   public string Name {
    ///     get { return name; }
    ///     set { name = value; NotifyChanged("Name")}; // Warning: 'Name' is not equal to nameof(FullName)
    ///   }
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute() { }
        public NotifyPropertyChangedInvocatorAttribute([NotNull] string parameterName)
        {
            ParameterName = parameterName;
        }

        [CanBeNull] public string ParameterName { get; }
    }

    /// <summary>
    /// Describes dependency between method input and output
    /// </summary>
    /// <syntax>
    /// <p>Function Definition Table syntax:</p>
    /// <list>
    /// <item>FDT      ::= FDTRow [;FDTRow]*</item>
    /// <item>FDTRow   ::= Input => Output | Output &lt;= Input</item>
    /// <item>Input    ::= ParameterName: Value [, Input]*</item>
    /// <item>Output   ::= [ParameterName: Value]* {halt|stop|void|nothing|Value}</item>
    /// <item>Value    ::= true | false | null | notnull | canbenull</item>
    /// </list>
    /// If method has single input parameter, it's name could be omitted.<br/>
    /// Using <c>halt</c> (or <c>void</c>/<c>nothing</c>, which is the same)
    /// for method output means that the methos doesn't return normally.<br/>
    /// <c>canbenull</c> annotation is only applicable for output parameters.<br/>
    /// You can use multiple <c>[ContractAnnotation]</c> for each FDT row,
    /// or use single attribute with rows separated by semicolon.<br/>
    /// </syntax>
    /// <examples><list>
    /// <item><code>
    /// [ContractAnnotation("=> halt")]
    /// public void TerminationMethod()
    /// </code></item>
    /// <item>
    /// <code>
    /// [ContractAnnotation("halt &lt;= condition: false")]
    /// public void Assert(bool condition, string text) // regular assertion method
    /// </code>
    /// </item>
    /// <item>
    /// <code>
    /// [ContractAnnotation("s:null => true")]
    /// public bool IsNullOrEmpty(string s) // string.IsNullOrEmpty()
    /// </code>
    /// </item>
    /// <item>
    /// <code>
    /// // A method that returns null if the parameter is null,
    /// // and not null if the parameter is not null
    /// [ContractAnnotation("null => null; notnull => notnull")]
    /// public object Transform(object data)
    /// </code>
    /// </item>
    /// <item>
    /// <code>
    /// [ContractAnnotation("s:null=>false; =>true,result:notnull; =>false, result:null")]
    /// public bool TryParse(string s, out Person result)
    /// </code>
    /// </item>
    /// </list></examples>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        string id;
        bool force;
        public ContractAnnotationAttribute([NotNull] string contract) : this(contract, false) { }

        public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates)
        {
            id = contract;
            force = forceFullStates;
        }

        [NotNull]
        public string Contract { get { return id; } }

        public bool ForceFullStates { get { return force; } }
    }

    /// <summary>
    /// Marks a publicly available API that should not be reported as unused.
    /// </summary>
    [MeansImplicitUse(ImplicitUseTargetFlags.WithMembers), AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class PublicAPIAttribute : Attribute
    {
        readonly string comment;
        public PublicAPIAttribute() { }
        public PublicAPIAttribute([NotNull] string comment) { this.comment = comment; }

        [CanBeNull] public string Comment { get { return comment; } }

    }

    /// <summary>
    /// Indicates that the marked parameter is used only during the call of the method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InstantHandleAttribute : Attribute
    {
        /// <summary>
        /// Whether the value should be awaited before use.
        /// </summary>
        public bool RequireAwait { get; set; }
    }

    /// <summary>
    /// Indicates that the method does not make any observable state changes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute { }

    /// <summary>
    /// Indicates that a method's returned status code must always be used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MustUseReturnValueAttribute : Attribute
    {
        readonly string justification;
        public MustUseReturnValueAttribute() { }
        public MustUseReturnValueAttribute([NotNull] string justification) { this.justification = justification; }

        [CanBeNull] public string Justification { get { return justification; } }

    }

    /// <summary>
    /// Indicates that a delegate passed to the marked parameter should not capture any state.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class RequireStaticDelegateAttribute : Attribute
    {
        bool isError;
        public bool IsError { get { return isError; } set { isError = value; } }
    }

    /// <summary>
    /// Use this attribute to tell code analysis tools if the parameter has Path API contract.
    /// For example: <see cref="System.IO.File.ReadLines(string,System.Text.Encoding)"/>
    /// </summary>
    /// <example>
    /// [PathReference]<para/>
    /// [PathReference(BasePath)]
    /// </example>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class PathReferenceAttribute : Attribute
    {
        readonly string basePath;
        public PathReferenceAttribute() { }
        public PathReferenceAttribute([NotNull, PathReference] string basePath) { this.basePath = basePath; }

        [CanBeNull] public string BasePath { get { return basePath; } }
    }

    /// <summary>
    /// Indicates that the marked method is a source template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : Attribute { }
}

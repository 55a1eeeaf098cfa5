#pragma warning disable CS8669
#pragma warning disable CS0618
namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel>? _DockType30;

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel> DockType30 => _DockType30 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel>)Options.GetTypeInfo(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel> Create_DockType30(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.App.ViewModels.QsoEntryToolViewModel>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.App.ViewModels.QsoEntryToolViewModel> objectInfo = new()
                {
                    ObjectCreator = static () => new global::LogBook.App.ViewModels.QsoEntryToolViewModel(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DockType30PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LogBook.App.ViewModels.QsoEntryToolViewModel>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618

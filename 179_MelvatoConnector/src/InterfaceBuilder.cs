using Microsoft.Extensions.DependencyInjection;
using Melvato.Connector.DTO.Models;
using Melvato.Lib.Patching;
using Melvato.Lib.Patching.Patchers;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Melvato.Connector
{
	/// <summary>
	/// Fluent builder. Set a configuration, a delegate, a logger, and either a startup object or
	/// ConfigureServices/Configure callbacks, then call Build.
	/// </summary>
	public class InterfaceBuilder<TRunContext>
		where TRunContext : class, IRunContext, new()
	{
		private Type _delegateType;
		private InterfaceDelegate<TRunContext> _delegate;
		private ILogger _logger;
		private InterfaceConfiguration _configuration;
		private readonly IServiceCollection _serviceCollection;
		private readonly FuncStartup _internalStartup = new FuncStartup();
		private IInterfaceStartup _startup;

		public InterfaceBuilder()
		{
			//	insert our default json patcher.
			//	these will come after any caller-supplied IDocumentPatcher services
			_serviceCollection = new ServiceCollection();
			// Registered before any caller services. GetRequiredService returns the last
			// IDocumentPatcher registration, so a caller's patcher replaces this default.
			_serviceCollection.AddSingleton<IDocumentPatcher, DotNetCoreJsonPatchDocumentPatcher>();
		}

		public InterfaceBuilder<TRunContext> ConfigureServices(Action<IServiceCollection> action)
		{
			// Callbacks fill the internal startup. They are refused once UseStartup has set a
			// startup object, and UseStartup<TStartup>() refuses them in turn.
			if (_startup != null)
			{
				throw new Exception("UseStartup already specified; you cannot use both UseStartup and ConfigureServices");
			}
			_internalStartup.ConfigureServiceFunc = action;
			return this;
		}
		public InterfaceBuilder<TRunContext> Configure(Action<IServiceProvider> action)
		{
			if (_startup != null)
			{
				throw new Exception("UseStartup already specified; you cannot use both UseStartup and ConfigureServices");
			}
			_internalStartup.ConfigureAction = action;
			return this;
		}

		public InterfaceBuilder<TRunContext> UseStartup<TStartup>()
			where TStartup : IInterfaceStartup, new()
		{
			//	I don't think this really works given we declare it before the builder.  But that's needed to build the service collection that creates the
			//	interface builder to begin with.  So this would require some serious restructuring.
			if (_internalStartup?.ConfigureServiceFunc != null || _internalStartup?.ConfigureAction != null)
			{
				throw new Exception("ConfigureServices already specified; you cannot use both UseStartup and ConfigureServices");
			}
			_startup = new TStartup();
			return this;
		}

		public InterfaceBuilder<TRunContext> UseStartup<TStartup>(TStartup startup)
			where TStartup : IInterfaceStartup
		{
			_startup = startup;
			return this;
		}

		public InterfaceBuilder<TRunContext> UseDelegate<T>()
			where T : InterfaceDelegate<TRunContext>
		{
			// A delegate is given either by type or by instance, never both.
			if (_delegate != null)
			{
				throw new Exception("UseDelegate<T>(T ...) was already called; you cannot use both UseDelegate<T>() and UseDelegate<T>(T ...)");
			}
			_delegateType = typeof(T);
			return this;
		}

		public InterfaceBuilder<TRunContext> UseDelegate<T>(T interfaceDelegate)
			where T : InterfaceDelegate<TRunContext>
		{
			if (_delegateType != null)
			{
				throw new Exception("UseDelegate<T>() was already called; you cannot use both UseDelegate<T>() and UseDelegate<T>(T ...)");
			}
			this._delegate = interfaceDelegate;
			return this;
		}

		public InterfaceBuilder<TRunContext> UseLogger(ILogger logger)
		{
			_logger = logger;
			return this;
		}

		public InterfaceBuilder<TRunContext> UseConfiguration(InterfaceConfiguration interfaceConfiguration)
		{
			List<ValidationResult> results = new List<ValidationResult>();
			// TryValidateObject does not recurse, so each nested object is validated on its own. A
			// null nested object makes the ValidationContext constructor throw. Errors are
			// collected from all four before deciding.
			bool isValid = Validator.TryValidateObject(interfaceConfiguration, new ValidationContext(interfaceConfiguration), results, validateAllProperties: true);
			isValid &= Validator.TryValidateObject(interfaceConfiguration.MelvatoCertificate, new ValidationContext(interfaceConfiguration.MelvatoCertificate), results, validateAllProperties: true);
			isValid &= Validator.TryValidateObject(interfaceConfiguration.Communication, new ValidationContext(interfaceConfiguration.Communication), results, validateAllProperties: true);
			isValid &= Validator.TryValidateObject(interfaceConfiguration.MorseL, new ValidationContext(interfaceConfiguration.MorseL), results, validateAllProperties: true);

			// The Melvato response must time out before the MorseL transport does, e.g. 45_000
			// against 60_000 passes.
			if (interfaceConfiguration.Communication.MelvatoResponseTimeoutInMilliSeconds >= interfaceConfiguration.MorseL.TimeoutInMilliSeconds)
			{
				isValid = false;
				results.Add(new ValidationResult("Communication.MelvatoResponseTimeoutInMilliSeconds must be less than MorseL.TimeoutInMilliSeconds."));
			}

			//	check if morsel timeout is not 60 seconds but melvato response timeout is still 45 seconds;
			//	this likely indicates (in addition to checking the other condition) that the caller has not updated their potentially custom
			//	melvato response timeout to account for a non-default morsel timeout
			if (!interfaceConfiguration.Communication.DisableDefaultTimeoutCheck && interfaceConfiguration.MorseL.TimeoutInMilliSeconds != 60_000 && interfaceConfiguration.Communication.MelvatoResponseTimeoutInMilliSeconds == 45_000)
			{
				isValid = false;
				results.Add(new ValidationResult("A custom MorseL.TimoutInMilliSeconds requires a custom Communication.MelvatoResponseTimeoutInMilliSeconds."));
			}

			if (!isValid)
			{
				// Every collected failure is thrown together, one ValidationException per result.
				throw new AggregateException(results.Select(e => new ValidationException(e.ErrorMessage)));
			}

			//	check if the deprecated feature declarations are present
			if (interfaceConfiguration.SupportedInterfaceFeatures.Contains(InterfaceFeatureV1.MediaUpload))
			{
				throw new Exception($"{nameof(InterfaceFeatureV1)}.{nameof(InterfaceFeatureV1.MediaUpload)} may not be declared as a supported feature anymore.  You must use the various AcceptXXMediaType interface feature flags instead so that you declare what specific media types are supported.");
			}
			if (interfaceConfiguration.SupportedInterfaceFeatures.Contains(InterfaceFeatureV1.Query))
			{
				throw new Exception($"{nameof(InterfaceFeatureV1)}.{nameof(InterfaceFeatureV1.Query)} may not be declared as a supported feature anymore.  You must use the {nameof(InterfaceFeatureV1.NcicQuery)} or {nameof(InterfaceFeatureV1.RecordQuery)} interface feature flags instead.");
			}

			// Stored only after every check passes, so a rejected call leaves any earlier
			// configuration in place.
			this._configuration = interfaceConfiguration;
			return this;
		}

		public IInterface<TRunContext> Build()
		{
			if (_configuration == null)
			{
				throw new Exception("You must set your InterfaceConfiguration model prior to building the interface.");
			}

			try
			{
				// The version comes from the assembly that called Build. On failure it is only
				// logged and the property keeps its prior value.
				var assemblyName = Assembly.GetCallingAssembly().GetName();
				_configuration.ConnectorImplementationVersion = assemblyName.Version.ToString();
			}
			catch (Exception e)
			{
				_logger.Warning(e, "Unable to determine connector implementation version");
			}

			(_startup ?? _internalStartup).ConfigureServices(_serviceCollection);
			// Services are registered, the provider is built, and then Configure runs against that
			// same provider.
			var serviceProvider = BuildServiceProvider(_serviceCollection);
			(_startup ?? _internalStartup).Configure(serviceProvider);
			// A delegate given by type is constructed from the provider, so its constructor
			// dependencies come from the registered services.
			return new DefaultInterface<TRunContext>(_delegate ?? (InterfaceDelegate<TRunContext>)ActivatorUtilities.CreateInstance(serviceProvider, _delegateType), _logger, _configuration, serviceProvider.GetRequiredService<IDocumentPatcher>());
		}

		private static IServiceProvider BuildServiceProvider(IServiceCollection services)
		{
			//	apparently IServiceCollection isn't creatable with the ServiceCollection class, but it can with the extensions class.
			//	Consequently "BuildServiceProvider" doesn't exist.  But the extension does have a generic method that can do it.
			//	But that means we need to use refelection to turn around and call the generic method in query, so that's what happens below.
			MethodInfo method = typeof(ServiceCollectionContainerBuilderExtensions).GetTypeInfo().GetMethod("BuildServiceProvider", new[] { typeof(IServiceCollection) });
			object[] parameters = { services };
			// BuildServiceProvider is a static extension method, so it is invoked with a null
			// target.
			return (IServiceProvider)method.Invoke(null, parameters);
		}

		private class FuncStartup : IInterfaceStartup
		{
			public Action<IServiceCollection> ConfigureServiceFunc { get; set; }
			public Action<IServiceProvider> ConfigureAction { get; set; }

			public void ConfigureServices(IServiceCollection services)
			{
				ConfigureServiceFunc?.Invoke(services);
			}

			public void Configure(IServiceProvider provider)
			{
				ConfigureAction?.Invoke(provider);
			}
		}
	}
}

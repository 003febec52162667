using System;

/// <summary>
/// Describes a plug-in by names only. The assembly, types and instances are resolved on first use
/// and then cached.
/// </summary>
class PluginDescriptor
{
    /// <summary>
    /// The DLL or EXE that contains the types to use.
    /// </summary>
    private System.Reflection.Assembly m_asm;

    /// <summary>
    /// The type to use for the device service
    /// </summary>
    private Type serviceType;

    /// <summary>
    /// The service instance to bind.
    /// </summary>
    private DeviceService serviceInstance;

    /// <summary>
    /// The type to use for the data storer
    /// </summary>
    private Type storerType;

    /// <summary>
    /// The storer instance to bind.
    /// </summary>
    private DataStorer storerInstance;

    /// <summary>
    /// The name of the assembly which has the types
    /// </summary>
    private string assemblyName;

    /// <summary>
    /// The type name of the service
    /// </summary>
    private string serviceTypeName;

    /// <summary>
    /// The type name of the storer
    /// </summary>
    private string storerTypeName;

    /// <summary>
    /// The argument passed to the storer on creation
    /// </summary>
    private string storerArgument;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="assemblyName">
    /// The name of the assembly that has the types.
    /// </param>
    /// <param name="serviceTypeName">
    /// The type name of the service.
    /// </param>
    /// <param name="storerTypeName">
    /// The type name of the storer.
    /// </param>
    /// <param name="storerArgument">
    /// The argument passed to the storer on creation.
    /// </param>
    public PluginDescriptor(string assemblyName, string serviceTypeName, string storerTypeName, string storerArgument)
    {
        // The setters do no validation, so null names are accepted and simply make the lazy
        // loaders return null.
        this.SetAssemblyName(assemblyName);
        this.SetServiceTypeName(serviceTypeName);
        this.SetStorerTypeName(storerTypeName);
        this.SetStorerArgument(storerArgument);
    }

    /// <summary>
    /// Gets the assembly name.
    /// </summary>
    public string GetAssemblyName()
    {
        return assemblyName;
    }

    /// <summary>
    /// Sets the assembly name.
    /// </summary>
    public void SetAssemblyName(string value)
    {
        assemblyName = value;
    }

    /// <summary>
    /// Gets the service type name.
    /// </summary>
    public string GetServiceTypeName()
    {
        return serviceTypeName;
    }

    /// <summary>
    /// Sets the service type name.
    /// </summary>
    public void SetServiceTypeName(string value)
    {
        serviceTypeName = value;
    }

    /// <summary>
    /// Gets the storer type name.
    /// </summary>
    public string GetStorerTypeName()
    {
        return storerTypeName;
    }

    /// <summary>
    /// Sets the storer type name.
    /// </summary>
    public void SetStorerTypeName(string value)
    {
        storerTypeName = value;
    }

    /// <summary>
    /// Gets the storer argument.
    /// </summary>
    public string GetStorerArgument()
    {
        return storerArgument;
    }

    /// <summary>
    /// Sets the storer argument.
    /// </summary>
    public void SetStorerArgument(string value)
    {
        storerArgument = value;
    }

    /// <summary>
    /// Loads the assembly from the assembly name.
    /// </summary>
    /// <returns>
    /// A reference to the assembly which has the types.
    /// </returns>
    public System.Reflection.Assembly LoadAssembly()
    {
        // A load failure throws from Assembly.Load, and because m_asm stays null the load is
        // retried on the next call.
        if (m_asm == null && GetAssemblyName() != null)
        {
            // Assembly.Load takes a display name, not a file path.
            m_asm = System.Reflection.Assembly.Load(GetAssemblyName());
        }

        return m_asm;
    }

    /// <summary>
    /// Gets the service instance corresponding to the configured service type.
    /// </summary>
    /// <returns>
    /// An instance of the service type, lazily loaded and instantiated.
    /// </returns>
    public DeviceService GetServiceInstance()
    {
        if (serviceInstance == null)
        {
            // A null assembly name or type name leaves the service null rather than throwing.
            if (serviceType == null && GetAssemblyName() != null && GetServiceTypeName() != null)
            {
                if (m_asm == null)
                {
                    this.LoadAssembly();
                }

                if (m_asm != null)
                {
                    // The type is looked up as "<assembly name>.<type name>", so the namespace
                    // must equal the assembly name; for example, assembly "Acme" with type "Svc"
                    // resolves "Acme.Svc". An unmatched name returns null.
                    serviceType = m_asm.GetType(GetAssemblyName() + "." + GetServiceTypeName());
                }
            }

            if (serviceType != null && serviceInstance == null)
            {
                // Requires a public parameterless constructor, and the cast throws if the type
                // does not derive from DeviceService.
                serviceInstance = (DeviceService)Activator.CreateInstance(serviceType);
            }
        }

        return serviceInstance;
    }

    /// <summary>
    /// Gets the storer instance corresponding to the configured storer type.
    /// </summary>
    /// <returns>
    /// An instance of the storer type, lazily loaded and instantiated.
    /// </returns>
    public DataStorer GetStorerInstance()
    {
        if (storerInstance == null)
        {
            if (storerType == null && GetAssemblyName() != null && GetStorerTypeName() != null)
            {
                if (m_asm == null)
                {
                    this.LoadAssembly();
                }

                if (m_asm != null)
                {
                    // Same naming rule as for the service type: the namespace must equal the
                    // assembly name.
                    storerType = m_asm.GetType(GetAssemblyName() + "." + GetStorerTypeName());
                }
            }

            if (storerType != null && storerInstance == null)
            {
                // Only a direct subclass of DatabaseStorer receives the storer argument; deeper
                // descendants fall through to the parameterless constructor.
                if (storerType.BaseType == typeof(syslog.DatabaseStorer))
                {
                    // Needs a constructor that takes a single string argument. A null argument can
                    // make the constructor lookup ambiguous.
                    storerInstance = (DataStorer)Activator.CreateInstance(storerType, new object[] { GetStorerArgument() });
                }
                else
                {
                    storerInstance = (DataStorer)Activator.CreateInstance(storerType);
                }
            }
        }
        return storerInstance;
    }
}

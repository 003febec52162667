/*
 * Maps device model names to controller types found by reflection, and builds a controller for a
 * device. The static constructor fills the table from the executing assembly before any call.
 * RegisterType keys a type under every model name in the setup attribute of its base class's
 * single generic argument. Create instantiates the type registered for device.ModelName through
 * its parameterless constructor, then calls Initialize, and throws if no type is registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using RadioAdmin.UIControllers;

internal static partial class ControllerRegistry
{
    private static readonly IDictionary<string, Type> ControllerTypes;

    static ControllerRegistry()
    {
        // Keys are case-insensitive, so model names that differ only in letter case share one
        // entry.
        ControllerTypes = new Dictionary<string, Type>(StringComparer.InvariantCultureIgnoreCase);
        RegisterAssembly(Assembly.GetExecutingAssembly());
    }

    public static IRadioController Create(GenericDevice device)
    {
        IRadioController controller = null;
        Type controllerType;
        if (ControllerTypes.TryGetValue(device.ModelName, out controllerType))
        {
            controller = (IRadioController)Activator.CreateInstance(controllerType);
        }
        if (controller != null)
        {
            controller.Initialize(device);
            return controller;
        }
        throw new Exception(StringTable.bpv(-2109231827) + device.ModelName + StringTable.bpv(-2109231750));
    }

    private static void RegisterAssembly(Assembly assembly)
    {
        assembly.GetTypes()
            .Where(IsDeviceControllerType)
            .Where(IsConcreteType)
            .ToList()
            .ForEach(RegisterFoundType);
    }

    public static void RegisterType(Type type)
    {
        if (type.BaseType == null)
        {
            return;
        }
        Type[] arguments = type.BaseType.GetGenericArguments();
        // A base such as Base<SomeDevice> passes, while a non-generic base has zero generic
        // arguments and is skipped.
        if (arguments.Length != 1 || !typeof(GenericDevice).IsAssignableFrom(arguments[0]))
        {
            return;
        }
        DeviceSetupAttribute setup = GenericDevice.GetDeviceSetup(arguments[0]);
        if (setup == null)
        {
            return;
        }
        foreach (string modelName in setup.ModelNames)
        {
            // The indexer overwrites, so a model name claimed twice keeps the type registered
            // last.
            ControllerTypes[modelName] = type;
        }
    }
}

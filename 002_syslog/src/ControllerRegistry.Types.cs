using System;
using RadioAdmin.UIControllers;

internal static partial class ControllerRegistry
{
    /// <summary>
    /// The program's device views are the controllers the registry hands out.
    /// </summary>
    private static bool IsDeviceControllerType(Type type)
    {
        return typeof(IRadioController).IsAssignableFrom(type);
    }

    private static bool IsConcreteType(Type type)
    {
        return type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters;
    }

    private static void RegisterFoundType(Type type)
    {
        RegisterType(type);
    }
}

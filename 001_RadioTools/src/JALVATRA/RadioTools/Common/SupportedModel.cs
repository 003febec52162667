/*
 * Holds the table of radio models the application supports, grouped by vendor name. The static
 * constructor fills one shared dictionary through RegisterModel and pairs each model with a
 * delegate that decides whether it is enabled for a given DefaultSettings. GetSupportedModels
 * later builds a filtered vendor-to-models view from that dictionary. All three strings of each
 * built-in entry come from StringTable.ToOid lookups, and calls with the same vendor key collect
 * their models into one list.
 */
using System;
using System.Collections.Generic;

using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Common
{
  /// <summary>
  /// SupportedModel list the database of upported radio models by the application.
  /// </summary>
  public class SupportedModel
  {
    private readonly string displayName;
    private readonly string modelId;

    /// <summary>
    /// Maps each vendor name to its registered models, in registration order, each with its enable
    /// delegate. Every caller shares it, and any RegisterModel call changes it.
    /// </summary>
    private static readonly Dictionary<string, List<Tuple<SupportedModel, Func<DefaultSettings, bool>>>> supportedModelVendor;

    /// <summary>
    /// Both values are required; null or empty text throws ArgumentException before any field is
    /// set.
    /// </summary>
    public SupportedModel(string displayName, string modelId)
    {
      if (String.IsNullOrEmpty(displayName))
      {
        throw new ArgumentException("Supported model display name cannot be null",
            "displayName");
      }

      if (String.IsNullOrEmpty(modelId))
      {
        throw new ArgumentException("Multicom OID cannot be null",
            "modelId");
      }

      this.displayName = displayName;
      this.modelId = modelId;
    }

    /// <summary>
    /// Runs once, before the class is first used. Every built-in entry registers d =&gt; true, so
    /// each of these models is listed for any settings. Several entries share a vendor and model id
    /// under different display names, and nothing removes duplicates.
    /// </summary>
    static SupportedModel()
    {
      supportedModelVendor = new Dictionary<string, List<Tuple<SupportedModel, Func<DefaultSettings, bool>>>>();
      RegisterModel(StringTable.ToOid(199475608), StringTable.ToOid(199477727), StringTable.ToOid(199475608), d => true);
      RegisterModel(StringTable.ToOid(199477535), StringTable.ToOid(199483345), StringTable.ToOid(199477510), d => true);
      RegisterModel(StringTable.ToOid(199477535), StringTable.ToOid(199483331), StringTable.ToOid(199477611), d => true);
      RegisterModel(StringTable.ToOid(199477535), StringTable.ToOid(199483181), StringTable.ToOid(199475679), d => true);
      RegisterModel(StringTable.ToOid(199477535), StringTable.ToOid(199480987), StringTable.ToOid(199480987), d => true);
      RegisterModel(StringTable.ToOid(199477535), StringTable.ToOid(199480960), StringTable.ToOid(199480960), d => true);
      RegisterModel(StringTable.ToOid(199483160), StringTable.ToOid(199483146), StringTable.ToOid(199475701), d => true);
      RegisterModel(StringTable.ToOid(199479036), StringTable.ToOid(199483244), StringTable.ToOid(199476815), d => true);
      RegisterModel(StringTable.ToOid(199479036), StringTable.ToOid(199479021), StringTable.ToOid(199479069), d => true);
      RegisterModel(StringTable.ToOid(199479036), StringTable.ToOid(199483219), StringTable.ToOid(199479049), d => true);
      RegisterModel(StringTable.ToOid(199479036), StringTable.ToOid(199483064), StringTable.ToOid(199475644), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199483033), StringTable.ToOid(199479159), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199476836), StringTable.ToOid(199476836), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199476825), StringTable.ToOid(199476825), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199475602), StringTable.ToOid(199475602), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199483009), StringTable.ToOid(199477427), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199483120), StringTable.ToOid(199476848), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199478847), StringTable.ToOid(199478847), d => true);
      RegisterModel(StringTable.ToOid(199483046), StringTable.ToOid(199478835), StringTable.ToOid(199478835), d => true);
      RegisterModel(StringTable.ToOid(199483107), StringTable.ToOid(199479713), StringTable.ToOid(199479713), d => true);
      RegisterModel(StringTable.ToOid(199483091), StringTable.ToOid(199477437), StringTable.ToOid(199477437), d => true);
      RegisterModel(StringTable.ToOid(199483073), StringTable.ToOid(199479805), StringTable.ToOid(199479805), d => true);
      RegisterModel(StringTable.ToOid(199475590), StringTable.ToOid(199478965), StringTable.ToOid(199475590), d => true);
      RegisterModel(StringTable.ToOid(199477640), StringTable.ToOid(199482933), StringTable.ToOid(199479140), d => true);
      RegisterModel(StringTable.ToOid(199477640), StringTable.ToOid(199478965), StringTable.ToOid(199479121), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482919), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482900), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482890), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199483001), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482984), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482975), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199482956), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199481790), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199475627), StringTable.ToOid(199481775), StringTable.ToOid(199475627), d => true);
      RegisterModel(StringTable.ToOid(199479663), StringTable.ToOid(199481762), StringTable.ToOid(199479644), d => true);
      RegisterModel(StringTable.ToOid(199479663), StringTable.ToOid(199481744), StringTable.ToOid(199479627), d => true);
    }
    public string DisplayName { get { return displayName; } }
    public string ModelId { get { return modelId; } }

    private static Dictionary<string, List<Tuple<SupportedModel, Func<DefaultSettings, bool>>>> GetSupportedModelVendor
    {
      get
      {
        return supportedModelVendor;
      }
    }

    /// <summary>
    /// Builds a new dictionary on each call. A model is included when settings is null, when it has
    /// no delegate, or when its delegate returns true. Vendors left with no models get no key at
    /// all. The lists are new, but the SupportedModel objects in them are the registered instances.
    /// </summary>
    public static Dictionary<string, List<SupportedModel>> GetSupportedModels(DefaultSettings settings)
    {
      Dictionary<string, List<SupportedModel>> placeHolder = new Dictionary<string, List<SupportedModel>>();
      foreach (var supportedModel in GetSupportedModelVendor)
      {
        String name = supportedModel.Key;

        foreach (var model in supportedModel.Value)
        {
          if (settings == null || model.Item2 == null || model.Item2(settings))
          {
            List<SupportedModel> v;
            // Creates a vendor's list only when its first included model is found.
            if (!placeHolder.TryGetValue(name, out v))
            {
              placeHolder[name] = v = new List<SupportedModel>();
            }
            v.Add(model.Item1);
          }
        }
      }

      return placeHolder;
    }

    /// <summary>
    /// Appends the model to the vendor's list, creating the list on first use; registering the same
    /// model twice adds it twice.
    /// </summary>
    public static void RegisterModel(String vendorName, SupportedModel model, Func<DefaultSettings, bool> enableDelegate)
    {
      List<Tuple<SupportedModel, Func<DefaultSettings, bool>>> v;
      if (!GetSupportedModelVendor.TryGetValue(vendorName, out v))
      {
        GetSupportedModelVendor[vendorName] = v = new List<Tuple<SupportedModel, Func<DefaultSettings, bool>>>();
      }
      v.Add(new Tuple<SupportedModel, Func<DefaultSettings, bool>>(model, enableDelegate));
    }

    /// <summary>
    /// The constructor's checks run first, so invalid names throw and nothing is registered.
    /// </summary>
    public static void RegisterModel(String vendorName, String displayName, String modelId, Func<DefaultSettings, bool> enableDelegate)
    {
      RegisterModel(vendorName, new SupportedModel(displayName, modelId), enableDelegate);
    }
  }
}

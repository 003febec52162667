using System.Configuration;

public sealed class ConfigElementCollection : ConfigurationElementCollection {

  public override ConfigurationElementCollectionType CollectionType {
    get {
      return ConfigurationElementCollectionType.AddRemoveClearMap;
    }
  }

  protected override ConfigurationElement CreateNewElement() {
    return new HandlerElement();
  }

  /// <summary>
  /// Elements are keyed by Name, so two elements with the same Name map to one entry.
  /// </summary>
  protected override object GetElementKey(ConfigurationElement element) {
    return ((HandlerElement)element).Name;
  }

  public HandlerElement this[int index] {
    get {
      return (HandlerElement)base.BaseGet(index);
    }
    // Replacing at an index removes the old element first so the new one takes its position.
    set {
      if (base.BaseGet(index) != null) {
        base.BaseRemoveAt(index);
      }
      base.BaseAdd(index, value);
    }
  }

  public void Clear() {
    base.BaseClear();
  }

  public void Remove(HandlerElement element) {
    base.BaseRemove(element.Name);
  }

  public void RemoveKey(string name) {
    base.BaseRemove(name);
  }

  public void RemoveAt(int index) {
    base.BaseRemoveAt(index);
  }
}

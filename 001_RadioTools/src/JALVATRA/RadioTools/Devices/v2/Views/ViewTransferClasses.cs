/*
 * Plain data classes that describe how device data is laid out in views. A definition names the
 * vendor, a model or models, a name and a JSON condition, and holds a list of views. Each view
 * holds areas, each area holds columns, and each column carries a property, table or graph
 * container. Every class has a public parameterless constructor and public get/set properties, so
 * a JSON serializer such as Json.NET, already used for the condition, can fill them. Lists and
 * nested objects start null unless set, and nothing here checks them.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Views
{
    /// <summary>
    /// A titled view made of areas; the title and area list are stored exactly as assigned.
    /// </summary>
    public class DeviceView
    {
        public DeviceView() { }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Null until assigned, so code that walks a view must check it before iterating.
        /// </summary>
        private List<DeviceViewArea> areas;

        public List<DeviceViewArea> Areas
        {
            get { return areas; }
            set { areas = value; }
        }
    }

    public class DeviceViewArea
    {
        public DeviceViewArea() { }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Also null until assigned; an area with no columns set has a null list, not an empty one.
        /// </summary>
        private List<ViewColumn> columns;

        public List<ViewColumn> Columns
        {
            get { return columns; }
            set { columns = value; }
        }
    }

    /// <summary>
    /// Both a single Model and a Models list are held; nothing here relates them or picks one over
    /// the other.
    /// </summary>
    public class DeviceViewDefinition
    {
        public DeviceViewDefinition() { }

        private string vendor;

        public string Vendor
        {
            get { return vendor; }
            set { vendor = value; }
        }

        private string model;

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        private List<string> models;
        /// <summary>
        /// The device models the views apply to.
        /// </summary>
        public List<string> Models
        {
            get { return models; }
            set { models = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Kept as a raw JSON object and not interpreted by these classes.
        /// </summary>
        private JObject condition;

        public JObject Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        private List<DeviceView> views;

        public List<DeviceView> Views
        {
            get { return views; }
            set { views = value; }
        }
    }
    
    /// <summary>
    /// DataId and AreaName are plain strings; nothing here links AreaName to a DeviceViewArea
    /// object.
    /// </summary>
    public class GraphSeries
    {
        public GraphSeries() { }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string dataId;

        public string DataId
        {
            get { return dataId; }
            set { dataId = value; }
        }

        private string areaName;

        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }
    }

    public class GraphViewContainer
    {
        public GraphViewContainer() { }

        private List<GraphSeries> series;

        public List<GraphSeries> Series
        {
            get { return series; }
            set { series = value; }
        }
    }

    public class PropertyEditSettings
    {
        /// <summary>
        /// By default, operator editing is off, a written value is checked and read back, no length
        /// or range limits are set, and editing steps by 1.0 with no decimal places.
        /// </summary>
        public PropertyEditSettings() 
        {
            AllowOperatorEdit = false;
            CheckWrittenValue = true;
            RereadWrittenValue = true;
            // Null leaves the length limit and both range bounds unset, while Increment and
            // DecimalPlaces always hold a number.
            MaxLength = null;
            MinValue = null;
            MaxValue = null;
            Increment = 1.0;
            DecimalPlaces = 0;
        }

        private bool allowOperatorEdit;

        public bool AllowOperatorEdit
        {
            get { return allowOperatorEdit; }
            set { allowOperatorEdit = value; }
        }

        private bool checkWrittenValue;

        public bool CheckWrittenValue
        {
            get { return checkWrittenValue; }
            set { checkWrittenValue = value; }
        }

        private bool rereadWrittenValue;

        public bool RereadWrittenValue
        {
            get { return rereadWrittenValue; }
            set { rereadWrittenValue = value; }
        }

        private int? maxLength;

        public int? MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; }
        }

        private double? minValue;

        public double? MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        private double? maxValue;

        public double? MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        private double increment;

        public double Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        private int decimalPlaces;

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }
    }

    public class PropertyViewContainer
    {
        public PropertyViewContainer() { }

        private List<ViewProperty> properties;

        public List<ViewProperty> Properties
        {
            get { return properties; }
            set { properties = value; }
        }
    }

    /// <summary>
    /// Table columns are described by the same ViewProperty type used for single properties, so
    /// each column has its own text, data id and edit settings.
    /// </summary>
    public class TableViewContainer
    {
        public TableViewContainer() { }

        private string dataId;

        public string DataId
        {
            get { return dataId; }
            set { dataId = value; }
        }

        private List<ViewProperty> columnProperties;

        public List<ViewProperty> ColumnProperties
        {
            get { return columnProperties; }
            set { columnProperties = value; }
        }
    }

    /// <summary>
    /// A column of an area, holding a property, table or graph view; nothing here requires exactly
    /// one of them to be set.
    /// </summary>
    /// <summary>
    /// One property of a view: a label and the metric (by data id, custom metric id or fixed
    /// value) it shows, how it is shown, and whether and how it may be edited.
    /// </summary>
    public class ViewProperty
    {
        public string Text { get; set; }
        public string DataId { get; set; }
        public string CustomDataId { get; set; }
        public string Value { get; set; }
        public string DisplayUnits { get; set; }
        public string DisplayType { get; set; }
        public bool HideWhenUnavailable { get; set; }
        /// <summary>
        /// Null bounds leave the display range unset; either bound can be set without the other.
        /// </summary>
        public double? RangeMinValue { get; set; }
        public double? RangeMaxValue { get; set; }
        /// <summary>
        /// This flag is separate from AllowOperatorEdit in EditSettings, and nothing here combines
        /// the two.
        /// </summary>
        public bool AllowValueEdit { get; set; }
        /// <summary>
        /// Starts null, so the defaults in the PropertyEditSettings constructor apply only once an
        /// instance is assigned.
        /// </summary>
        public PropertyEditSettings EditSettings { get; set; }
    }

    /// <summary>
    /// ColSpan is a double that defaults to 0, so fractional spans can be stored; all three view
    /// containers start null.
    /// </summary>
    public class ViewColumn
    {
        public ViewColumn() { }

        private double colSpan;

        public double ColSpan
        {
            get { return colSpan; }
            set { colSpan = value; }
        }

        private PropertyViewContainer propertyView;

        public PropertyViewContainer PropertyView
        {
            get { return propertyView; }
            set { propertyView = value; }
        }

        private TableViewContainer tableView;

        public TableViewContainer TableView
        {
            get { return tableView; }
            set { tableView = value; }
        }

        private GraphViewContainer graphView;

        public GraphViewContainer GraphView
        {
            get { return graphView; }
            set { graphView = value; }
        }
    }
}

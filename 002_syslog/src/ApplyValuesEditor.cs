internal sealed class ApplyValuesEditor:ChoiceToggleControl{
    public override void BindItems(MetricDefinition definition, string value){
        base.BindItems(definition, value);
    }
}

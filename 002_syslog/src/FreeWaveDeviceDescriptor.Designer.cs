using System.Collections.Generic;

internal sealed class FreeWaveDeviceDescriptor:SortableRuleBase{
    public override ConnectionMode Mode{
        get { return ConnectionMode.FreeWave; }
    }

    public override string GetName(){
        return "FreeWave FGR2";
    }

    public override string GetDescription(){
        return "FreeWave FGR2 SSH";
    }

    public override ConnectionSettings GetDefaultSettings(){
        ConnectionSettings settings = new ConnectionSettings();
        settings.SetHost("203.0.113.1");
        settings.SetPort(22);
        settings.SetCommunity("admin");
        settings.SetUserName("admin");
        settings.SetTimeout(120);
        settings.SetRetryCount(300);
        settings.SetReadTimeout(45);
        return settings;
    }

    public override IList<string> GetConstants(){
        return new List<string>();
    }
}

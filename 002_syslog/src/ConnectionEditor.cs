/*
 * Contract for any type that returns a ConnectionProperties object on request.
 */
using JALVATRA.RadioTools.Common;

public interface ConnectionEditor {
    ConnectionProperties GetConnectionProperties();
}

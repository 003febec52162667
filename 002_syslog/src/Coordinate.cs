/// <summary>
/// Immutable latitude and longitude pair where exactly (0, 0) also means unset: IsZero requires
/// both parts to be zero, and ToString then prints "(Not Set)" instead of the numbers.
/// </summary>
public struct Coordinate
{
	private readonly double latitude;

	private readonly double longitude;

	public static readonly Coordinate Zero = new Coordinate(0.0, 0.0);

	public Coordinate(double latitude, double longitude)
	{
		this.latitude = latitude;
		this.longitude = longitude;
	}

	public double GetLatitude()
	{
		return latitude;
	}

	public double GetLongitude()
	{
		return longitude;
	}

	public bool IsZero()
	{
		if (GetLatitude() == 0.0)
		{
			return GetLongitude() == 0.0;
		}
		return false;
	}

	public override string ToString()
	{
		if (IsZero())
		{
			return "(Not Set)";
		}
		return $"{GetLatitude()}, {GetLongitude()}";
	}
}

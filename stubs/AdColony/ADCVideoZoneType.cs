// Stand-in for the AdColony plugin's video zone kinds.
public enum ADCVideoZoneType
{
}

/*
 * Interface type numbers, as held in DeviceData.Type; the values have gaps between them.
 */
namespace FishDevices40
{
	public enum IFTypen
	{
		ftROBO_first_USB = 0,
		ftIntelligent_IF = 10,
		ftIntelligent_IF_Slave = 20,
		ftROBO_IF_IIM = 50,
		ftROBO_IF_USB = 60,
		ftROBO_IF_COM = 70,
		rfROBO_IF_Over_RF = 80,
		ftROBO_IO_Extension = 90,
		ftROBO_RF_Datalink = 110
	}
}

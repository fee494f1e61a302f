
/*
 * Empty class, used as the ILogger category type in IoC registrations.
 */
namespace CalneLia.CloudConnector.IoC
{
    public class CloudConnector
    {
    }
}

/*
 * Stores one static IServiceLocator that any code in the process can assign and read.
 */
using CommonServiceLocator;

namespace IxnoTec.WindowsAzure.ServiceLocation
{
    public static class DependencyInjectionHelper
    {
        private static IServiceLocator _serviceLocator;

        public static IServiceLocator ServiceLocator
        {
            // Returns null until the setter has been called.
            get { return _serviceLocator; }
            set { _serviceLocator = value; }
        }
    }
}

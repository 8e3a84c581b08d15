/*
 * Internal contract with one parameterless SolarRefresh method to implement.
 */
namespace QualeRo.Device { 

    internal interface ISolarRefresh {
        void SolarRefresh();
    }
}

/*
 * Internal callback interface; its implementers reward the user each time it is called.
 */
namespace SelteMex
{
    internal interface IuserInIcentivizedCallback
    {
        void incentivizeUsers();
    }
    
}

/*
 * Declares the load-and-save contract that the presenter uses to read and persist the COLLECTV2
 * configuration model.
 */
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services.Interfaces
{
    public interface ICOLLECTV2Service
    {
        COLLECTV2Model LoadRecord();
        bool SaveRecord(COLLECTV2Model configurationModel);
    }
}

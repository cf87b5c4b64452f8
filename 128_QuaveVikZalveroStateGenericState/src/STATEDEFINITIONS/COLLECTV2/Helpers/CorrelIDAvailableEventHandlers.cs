/*
 * Declares one handler delegate per response source: COLLECT, NCIC, NLETS, PRAWN and Weapons. Each
 * takes only its matching event-args object and has no sender parameter, unlike the generated
 * web-service handlers.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public delegate void COLLECTResponseCorrelIDAvailableEventHandler(COLLECTResponseCorrelIDAvailableEventArgs e);

    public delegate void NCICResponseCorrelIDAvailableEventHandler(NCICResponseCorrelIDAvailableEventArgs e);

    public delegate void NLETSResponseCorrelIDAvailableEventHandler(NLETSResponseCorrelIDAvailableEventArgs e);

    public delegate void PRAWNResponseCorrelIDAvailableEventHandler(PRAWNResponseCorrelIDAvailableEventArgs e);

    public delegate void WeaponsResponseCorrelIDAvailableEventHandler(WeaponsResponseCorrelIDAvailableEventArgs e);
}

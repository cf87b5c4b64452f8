namespace QuaveVik.TorriRex.Headers {

    /// <summary>
    /// Declares no members and adds nothing at run time: the message headers travel in
    /// XMLSchema.RoutingInformationType (XML side) and ZalveroRMsg.strMsgZALVEROMessageV2 (ZALVERO side).
    /// </summary>
    class NamespaceDoc {
    }
}

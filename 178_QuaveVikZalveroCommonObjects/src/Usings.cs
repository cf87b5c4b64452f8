namespace QuaveVik.Zalvero.Common.Objects {
}

using QuaveVik.Zalvero.Common.Constants;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Services.Exceptions;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class _BaseDALC : BaseDataAccessLayerComponent
    {
    }
}

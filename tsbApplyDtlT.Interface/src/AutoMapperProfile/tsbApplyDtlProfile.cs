using AutoMapper;
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Domain.DTOs;

namespace tsbApplyDtlT.Interface.AutoMapperProfile
{
    /// <summary>
    /// 對照表
    /// </summary>
    public class tsbApplyDtlProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this constructor when the profile is added to its configuration,
        /// registering both map directions.
        /// </summary>
        public tsbApplyDtlProfile()
        {
            // Both directions are registered, since AutoMapper maps only the direction explicitly
            // created.
            CreateMap<tsbApplyDtl, tsbApplyDtlDTO>();
            // The reverse map is needed because AutoMapper never infers the opposite direction
            // from the first map.
            CreateMap<tsbApplyDtlDTO, tsbApplyDtl>();
        }
    }
}

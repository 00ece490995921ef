using AutoMapper;
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Domain.DTOs;

namespace tsbApplyDtlT.Interface.AutoMapperProfile
{
    public class tsbApplyDtlProfile : Profile
    {
        protected override void Configure()
        {
            // Both directions are registered, since AutoMapper maps only the direction explicitly
            // created.
            Mapper.CreateMap<tsbApplyDtl, tsbApplyDtlDTO>();
            Mapper.CreateMap<tsbApplyDtlDTO, tsbApplyDtl>();
        }
    }
}

/*
 * Turns infrastructure product-instance and license records into read models for a business's
 * product instances. Each From copies fields one to one, turns a null Trial into false and
 * requires ProductType. A missing ProductType throws during construction instead of producing a
 * partly filled object. V2 adds the instance's licenses, mapped element by element through
 * ProductLicenseModel.From and never left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Organisation.Enums;

namespace CalneLia.BusinessCloud.Organisation.Models;

/// <summary>
/// Every property has a public setter, so callers can change an instance after From returns.
/// </summary>
public class BusinessProductInstanceV1
{
    public Guid Id { get; set; }

    public Guid AccountId { get; set; }

    public Guid BusinessId { get; set; }

    public Guid TenantId { get; set; }

    public string ProductCode { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Never null here: From maps a null source value to false.
    /// </summary>
    public bool Trial { get; set; }

    public bool Conflict { get; set; }

    /// <summary>
    /// Assigned by reference, so the model and the source record share one collection object.
    /// </summary>
    public ICollection<string> ProductLicenseTypeCodes { get; set; }

    public ProductType ProductType { get; set; }

    public ProductInstanceStatus Status { get; set; }

    public DateTimeOffset CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTimeOffset? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }

    public DateTimeOffset? DeletedAt { get; set; }

    public string DeletedBy { get; set; }


    /// <summary>
    /// A null ProductType throws NullReferenceException with the property name as its message, and
    /// the whole mapping fails. Status is cast without a range check, so an unknown status value
    /// comes through as an undefined enum member.
    /// </summary>
    internal static BusinessProductInstanceV1 From(Infrastructure.Anonymous10 pi)
    {
        return new BusinessProductInstanceV1
        {
            Id = pi.Id,
            AccountId = pi.AccountId,
            BusinessId = pi.BusinessId,
            TenantId = pi.TenantId,
            ProductCode = pi.ProductCode,
            Name = pi.Name,
            Trial = pi.Trial.GetValueOrDefault(),
            Conflict = pi.Conflict,
            ProductLicenseTypeCodes = pi.ProductLicenseTypeCodes,
            ProductType =
                pi.ProductType.HasValue ? (ProductType)pi.ProductType.GetValueOrDefault() :
                throw new NullReferenceException(nameof(pi.ProductType)),
            Status = (ProductInstanceStatus)pi.Status,
            CreatedAt = pi.CreatedAt,
            CreatedBy = pi.CreatedBy,
            UpdatedAt = pi.UpdatedAt,
            UpdatedBy = pi.UpdatedBy,
            DeletedAt = pi.DeletedAt,
            DeletedBy = pi.DeletedBy
        };
    }
}

/// <summary>
/// Private setters mean From is the only way to fill an instance. Callers can read it but cannot
/// reassign its properties.
/// </summary>
public class BusinessProductInstanceV2
{
    public Guid Id { get; private set; }

    public Guid AccountId { get; private set; }

    public Guid BusinessId { get; private set; }

    public Guid TenantId { get; private set; }

    public string ProductCode { get; private set; }

    public string Name { get; private set; }

    public bool Trial { get; private set; }

    public bool Conflict { get; private set; }

    public ICollection<string> ProductLicenseTypeCodes { get; private set; }

    public ProductType ProductType { get; private set; }

    public ProductInstanceStatus Status { get; private set; }

    public DateTimeOffset CreatedAt { get; private set; }

    public string CreatedBy { get; private set; }

    public DateTimeOffset? UpdatedAt { get; private set; }

    public string UpdatedBy { get; private set; }

    public DateTimeOffset? DeletedAt { get; private set; }

    public string DeletedBy { get; private set; }


    /// <summary>
    /// Never null after From. A null source list becomes an empty array, and a list of three
    /// licenses becomes a three-element array. Arrays are fixed-size, so calling Add or Remove
    /// through ICollection throws NotSupportedException.
    /// </summary>
    public ICollection<ProductLicenseModel> ProductLicenses { get; private set; }


    /// <summary>
    /// Uses the same Trial, ProductType and Status rules as the V1 From. For licenses, the method
    /// group ProductLicenseModel.From resolves to the overload whose parameter matches the source
    /// element type.
    /// </summary>
    internal static BusinessProductInstanceV2 From(Infrastructure.Anonymous11 pi)
    {
        return new BusinessProductInstanceV2
        {
            Id = pi.Id,
            AccountId = pi.AccountId,
            BusinessId = pi.BusinessId,
            TenantId = pi.TenantId,
            ProductCode = pi.ProductCode,
            Name = pi.Name,
            Trial = pi.Trial.GetValueOrDefault(),
            Conflict = pi.Conflict,
            ProductLicenseTypeCodes = pi.ProductLicenseTypeCodes,
            ProductType =
                pi.ProductType.HasValue ? (ProductType)pi.ProductType.GetValueOrDefault() :
                throw new NullReferenceException(nameof(pi.ProductType)),
            Status = (ProductInstanceStatus)pi.Status,
            CreatedAt = pi.CreatedAt,
            CreatedBy = pi.CreatedBy,
            UpdatedAt = pi.UpdatedAt,
            UpdatedBy = pi.UpdatedBy,
            DeletedAt = pi.DeletedAt,
            DeletedBy = pi.DeletedBy,
            ProductLicenses = pi.ProductLicenses?.Select(ProductLicenseModel.From).ToArray() ?? Array.Empty<ProductLicenseModel>()
        };
    }
}

/// <summary>
/// The audit fields have private setters and can only be filled by the From overloads. The
/// identity, product, type, expiry and subscription fields stay publicly settable.
/// </summary>
public class ProductLicenseModel
{
    public string Product { get; set; }
    public DateTimeOffset CreatedAt { get; private set; }
    public string CreatedBy { get; private set; }
    public DateTimeOffset? UpdatedAt { get; private set; }
    public string UpdatedBy { get; private set; }
    public Guid Id { get; set; }
    public string ProductLicenseType { get; set; }
    /// <summary>
    /// Not nullable, so each mapped license carries a concrete expiry value.
    /// </summary>
    public DateTimeOffset Expires { get; set; }
    public Guid ProductSubscriptionId { get; set; }


    /// <summary>
    /// Copies the same nine fields as the other overload; the two differ only in their source type.
    /// </summary>
    internal static ProductLicenseModel From(Infrastructure.ProductLicenses2 pl)
    {
        return new ProductLicenseModel()
        {
            Id = pl.Id,
            Product = pl.Product,
            ProductLicenseType = pl.ProductLicenseType,
            Expires = pl.Expires,
            ProductSubscriptionId = pl.ProductSubscriptionId,
            CreatedAt = pl.CreatedAt,
            CreatedBy = pl.CreatedBy,
            UpdatedAt = pl.UpdatedAt,
            UpdatedBy = pl.UpdatedBy
        };
    }
    
    /// <summary>
    /// Must stay in step with the other overload so licenses look the same whichever source type
    /// they came from.
    /// </summary>
    internal static ProductLicenseModel From(Infrastructure.Licenses model)
    {
        return new ProductLicenseModel()
        {
            Id = model.Id,
            Product = model.Product,
            ProductLicenseType = model.ProductLicenseType,
            Expires = model.Expires,
            ProductSubscriptionId = model.ProductSubscriptionId,
            CreatedAt = model.CreatedAt,
            CreatedBy = model.CreatedBy,
            UpdatedAt = model.UpdatedAt,
            UpdatedBy = model.UpdatedBy
        };
    }
}

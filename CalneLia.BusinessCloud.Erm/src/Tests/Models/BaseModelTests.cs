/*
 * Checks with xUnit, Bogus and FluentAssertions that BaseModel.ComputeHash gives the same result
 * twice for one PhoneNumberModel. It also checks that two generated models hash equally after one
 * model's extra properties are re-enumerated in reverse order.
 */
using System;
using System.Linq;
using Bogus;
using FluentAssertions;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Tests.Factories;
using Xunit;

namespace CalneLia.BusinessCloud.Erm.Tests.Models
{
    public class BaseModelTests
    {
        [Fact]
        public void ComputeHash_EqualTwoTime_HashEqual()
        {
            // Only AdditionalProperties has a rule, so Bogus leaves the other properties at their
            // defaults.
            var faker = new Faker<PhoneNumberModel>()
                .RuleFor(m => m.AdditionalProperties, faker => faker.EquateAdditionalProperties());

            var model = faker.Generate();

            var firstHash = model.ComputeHash();
            var secondHash = model.ComputeHash();

            firstHash.Should().Be(secondHash);
        }

        [Fact]
        public void ComputeHash_AdditionalPropertiesInDifferentOrderWithOneElement_HashEqual()
        {
            var faker = new Faker<PhoneNumberModel>()
                .RuleFor(m => m.AdditionalProperties, faker => faker.EquateAdditionalProperties());

            var firstModel = faker.Generate();
            var secondModel = faker.Generate();


            // Reverse enumerates the first model's entries backwards before a new dictionary is
            // built, while the second model's entries are copied unchanged. Equal hashes then
            // require both generated models to serialize to the same text.
            var firstHash = firstModel.AdditionalProperties.Reverse().ToDictionary(item => item.Key, item => item.Value);
            var second = secondModel.AdditionalProperties.ToDictionary(item => item.Key, item => item.Value);

            firstModel.AdditionalProperties = firstHash;
            secondModel.AdditionalProperties = second;
            
            var firstComputedHash = firstModel.ComputeHash();
            var secondComputedHash = secondModel.ComputeHash();
            
            firstComputedHash.Should().Be(secondComputedHash);
        }
    }
}

/*
 * Maps each employee's survey assignment to Survey.EmployeeSurvey, tying one employee to one
 * survey through EmployeeCode and SurveyCode.
 */
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    // This page is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not

    public class EmployeeSurveyConfig : IEntityTypeConfiguration<EmployeeSurvey>
    {
        public void Configure(EntityTypeBuilder<EmployeeSurvey> entity)
        {
            entity.ToTable("EmployeeSurvey", "Survey");
            entity.HasKey(e => e.EmployeeSurveyCode);
            // Employee exposes no collection back to these rows, so the link is navigable only
            // from this side; Restrict makes deleting an employee who still has survey rows fail
            // instead of cascading.
            entity.HasOne(d => d.Employee)
                    .WithMany()
                    .HasForeignKey(d => d.EmployeeCode)
                    .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(d => d.Survey)
                .WithMany(s => s.EmployeeSurveys)
                .HasForeignKey(d => d.SurveyCode)
                .OnDelete(DeleteBehavior.Restrict);

        }
    }
}

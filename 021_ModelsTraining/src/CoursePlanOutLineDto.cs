/*
 * Describes one node of a course plan outline as a tree, each node having a Guid code, English and
 * Arabic names, and a nullable parent code.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.Training
{
    public class CoursePlanOutLineDto
    {
        public Guid? CoursePlanOutLineCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int CoursePlanCode { get; set; }

        public Guid? ParentCode { get; set; }

        public CoursePlanListDto CoursePlan { get; set; }

        public CoursePlanOutLineDto ParentCoursePlanOutLine { get; set; }

        public CreateModifyDto Audit { get; set; }

        /// <summary>
        /// Child nodes, the downward counterpart of ParentCode and ParentCoursePlanOutLine.
        /// </summary>
        public List<CoursePlanOutLineDto> CoursePlanOutLines{ get; set; }
    }
}

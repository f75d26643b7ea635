/*
 * Exposes generic HTTP endpoints that pass reads, batch writes, sync and import requests for one
 * entity type to an injected business layer. Get, GetEmpty and Search return the business layer's
 * result with status 200. Post, Put and Delete first stage every entity, then validate the whole
 * batch, save only when validation succeeds, dispose the business layer and reply 202. Where an
 * async variant may exist, Methods.IsMethodOverriden decides whether to call it or the plain
 * method. Sync and Import hand the raw request body to the business layer and echo its raw payload
 * back, serialized with ModifiedDataResolver.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using Newtonsoft.Json;

namespace braneTra.Common
{
    [iAuthorize]
    public abstract class BaseApiController<T> : ApiController where T : class
    {
        /// <summary>
        /// Shared by every action; Post, Put, Delete, Sync, Import and ProcessDelete dispose it at
        /// the end, so that call must be their last use of it.
        /// </summary>
        IBusinessLayer<T> _bl;

        public BaseApiController(IBusinessLayer<T> bl)
        {
            _bl = bl;
        }

        [HttpGet]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Get([ModelBinder(typeof(GetParameterBinder))] GetParameter param)
        {
            // The async override wins when present; otherwise Get is used, which is also awaited
            // here.
            if (Methods.IsMethodOverriden(_bl, "GetAsync"))
            {
                var result = await _bl.GetAsync(param);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            else
            {
                var result = await _bl.Get(param);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
        }

        [HttpGet]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> GetEmpty([ModelBinder(typeof(GetParameterBinder))] GetParameter param)
        {
            var result = await _bl.GetEmpty(param);
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

        [HttpGet]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Search([ModelBinder(typeof(GetParameterBinder))] GetParameter param)
        {
            var result = await _bl.Search(param);
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

        [HttpPost]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Post([FromBody]IEnumerable<T> entities, [FromUri]bool continueOnConflict = false)
        {
            BusinessResult<T> ret = new BusinessResult<T>();

            // Entities are only staged here; nothing is persisted until SaveAsync runs after
            // validation.
            foreach (var entity in entities)
            {
                if (Methods.IsMethodOverriden(_bl, "AddAsync")) await _bl.AddAsync(entity);
                else _bl.Add(entity);
            }

            // Validate model
            if (Methods.IsMethodOverriden(_bl, "ValidateAsync")) ret = await _bl.ValidateAsync(entities, ValidateAction.Post);
            else ret = _bl.Validate(entities, ValidateAction.Post);

            // On failed validation nothing is saved and the reply carries the validation result
            // without data.
            if (ret.success)
            {
                // The save result replaces the validation result, then data is set to the
                // submitted entities so the client gets them back.
                ret = await _bl.SaveAsync(continueOnConflict); ret.data = entities;
            }

            // Close Connection
            _bl.Dispose();

            //return
            return Request.CreateResponse(HttpStatusCode.Accepted, ret);
        }

        [HttpPut]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Put([FromBody]IEnumerable<T> entities, [FromUri]bool continueOnConflict = false)
        {
            BusinessResult<T> ret = new BusinessResult<T>();

            foreach (var entity in entities)
            {
                // Same staging as Post, with UpdateAsync or Update, validated with
                // ValidateAction.Put.
                if (Methods.IsMethodOverriden(_bl, "UpdateAsync")) await _bl.UpdateAsync(entity);
                else _bl.Update(entity);
            }

            // Validate model
            if (Methods.IsMethodOverriden(_bl, "ValidateAsync")) ret = await _bl.ValidateAsync(entities, ValidateAction.Put);
            else ret = _bl.Validate(entities, ValidateAction.Put);

            if (ret.success)
            {
                ret = await _bl.SaveAsync(continueOnConflict); ret.data = entities;
            }

            // Close Connection
            _bl.Dispose();

            //return
            return Request.CreateResponse(HttpStatusCode.Accepted, ret);
        }

        [HttpDelete]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Delete([FromBody]IEnumerable<T> entities, [FromUri]bool continueOnConflict = false)
        {
            BusinessResult<T> ret = new BusinessResult<T>();

            foreach (var entity in entities)
            {
                // Same staging as Post, with DeleteAsync or Delete, validated with
                // ValidateAction.Delete.
                if (Methods.IsMethodOverriden(_bl, "DeleteAsync")) await _bl.DeleteAsync(entity);
                else _bl.Delete(entity);
            }

            // Validate model
            if (Methods.IsMethodOverriden(_bl, "ValidateAsync")) ret = await _bl.ValidateAsync(entities, ValidateAction.Delete);
            else ret = _bl.Validate(entities, ValidateAction.Delete);

            if (ret.success)
            {
                ret = await _bl.SaveAsync(continueOnConflict); ret.data = entities;
            }

            // Close Connection
            _bl.Dispose();

            //return
            ret.data = entities;
            // Unlike Post and Put, data is set here after disposal, so the submitted entities come
            // back even when validation failed.
            return Request.CreateResponse(HttpStatusCode.Accepted, ret);
        }

        [HttpPut]
        [iAuthorize]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Sync(bool continueOnConflict = false)
        {
            BusinessResult<T> ret = new BusinessResult<T>();

            var taskStr = Request.Content.ReadAsStringAsync();

            // The business layer parses the body itself; its result carries success, parsed data
            // and a raw payload.
            var result = _bl.Sync(await taskStr);

            // If parsing fails or yields no data, ret stays the fresh BusinessResult, so success
            // and message come from its defaults.
            if (result.success && result.data != null)
            {
                // Sync always uses the plain Validate, even when ValidateAsync is overridden.
                ret = _bl.Validate(result.data, ValidateAction.Sync);

                if (ret.success)
                {
                    ret = await _bl.SaveAsync(continueOnConflict);
                    // The raw payload is updated only after a successful save, so a failed save
                    // returns the raw data as parsed.
                    if (ret.success) _bl.UpdateRaw(result, ValidateAction.Sync);
                }
            }

            _bl.Dispose();

            // return
            return Request.CreateResponse(HttpStatusCode.Accepted, new { raw = result.raw, success = ret.success, message = ret.message }
                , new JsonMediaTypeFormatter { SerializerSettings = new JsonSerializerSettings { ContractResolver = new ModifiedDataResolver() } });
        }

        [HttpPost]
        [iAuthorize]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> Import(bool continueOnConflict = false)
        {
            BusinessResult<T> ret = new BusinessResult<T>();

            var taskStr = Request.Content.ReadAsStringAsync();

            // Same flow as Sync, with Import parsing the body and ValidateAction.Import used for
            // validation and the raw update.
            var result = _bl.Import(await taskStr);

            if (result.success && result.data != null)
            {
                ret = _bl.Validate(result.data, ValidateAction.Import);

                if (ret.success)
                {
                    ret = await _bl.SaveAsync(continueOnConflict);
                    // As in Sync, the raw payload is only updated once SaveAsync reports success.
                    if (ret.success) _bl.UpdateRaw(result, ValidateAction.Import);
                }
            }

            _bl.Dispose();

            // return
            return Request.CreateResponse(HttpStatusCode.Accepted, new { raw = result.raw, success = ret.success, message = ret.message }
                , new JsonMediaTypeFormatter { SerializerSettings = new JsonSerializerSettings { ContractResolver = new ModifiedDataResolver() } });
        }

        /// <summary>
        /// Accepts both PUT and DELETE; deleteAction and continueOnConflict are passed unchanged to
        /// ProcessDeleteAsync, which does the whole delete flow itself.
        /// </summary>
        [AcceptVerbs("PUT", "DELETE")]
        public virtual async System.Threading.Tasks.Task<HttpResponseMessage> ProcessDelete([FromBody]IEnumerable<T> entities, string deleteAction = "", bool continueOnConflict = false)
        {
            BusinessResult<T> ret = await _bl.ProcessDeleteAsync(entities, deleteAction, continueOnConflict);

            _bl.Dispose();

            //return
            return Request.CreateResponse(HttpStatusCode.Accepted, ret);
        }
    }
}
